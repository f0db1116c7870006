/*
 * Drives the kanban information query: a criteria page, six result layouts, a JSON grid data
 * endpoint and an Excel export. Each Result action and DirectResult store the bound
 * KanbanQueryModel in Session["KanbanSearchModel"]. GetList and ExportExcel read their criteria
 * only from there, so one of those actions must run in the session before the grid loads or an
 * export is posted. The Result actions also call the summary service and fill the layout model
 * from its answer; DirectResult skips that call. OutputLayout, a string from "1" to "6", picks the
 * view, the layout model type, and the export name and file title.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using TELVENEX.ServicesAgent;
using TELVENEX.MD.Entity;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI;
using QMFrameWork.Data;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 看板基础信息查询
    /// </summary>
    public class ReportKanbanQueryController : QController
    {

        /// <summary>
        /// Action 看板信息查询的Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanQueryList()
        {
            // The criteria page starts from a new model instead of request values, with numbered
            // rows and no checkbox column.
            KanbanQueryModel kanbanQueryModel = new KanbanQueryModel();
            kanbanQueryModel.rownumbers = true;
            kanbanQueryModel.checkbox = false;
            return View("KanbanQueryList", kanbanQueryModel);
        }
        /// <summary>
        /// Action 看板信息查询Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanQueryResult1(bool? callBack)
        {
            //页面model
            KanbanQuery1Model KanbanQueryResultModel = new KanbanQuery1Model();
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            // Saved before the summary call so GetList and ExportExcel can rebuild the same query.
            // Any later search in the same session overwrites it.
            Session["KanbanSearchModel"] = KanbanQueryModel;
            if (callBack == true)
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanQuery1Model>(out KanbanQueryResultModel);
            }
            //调用服务
            ReportKanbanQueryInfo reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
            ServiceAgent serviceAgent = GetServiceAgent();
            // The summary service takes the criteria as a ReportKanbanQueryInfo and returns one.
            // That object is then copied onto the layout model, so the view gets both the criteria
            // and whatever fields the service filled in.
            reportKanbanQueryInfo = serviceAgent.InvokeServiceFunction<ReportKanbanQueryInfo>("ReportKanbanQueryBLL_GetSummary", reportKanbanQueryInfo);
            //设置页面的model
            KanbanQueryResultModel = CopyToModel<KanbanQuery1Model, ReportKanbanQueryInfo>(reportKanbanQueryInfo);
            // The grid fetches its rows from GetList, which builds its query from the session
            // criteria saved above rather than from this model.
            KanbanQueryResultModel.url = @"/ReportKanbanQuery/GetList";
            KanbanQueryResultModel.rownumbers = false;
            KanbanQueryResultModel.checkbox = false;
            // ImmediateSearch and singleSelect are set true on every result layout.
            KanbanQueryResultModel.ImmediateSearch = true;
            KanbanQueryResultModel.singleSelect = true;
            return View("KanbanQueryResult1", KanbanQueryResultModel);
        }

        /// <summary>
        /// Action 看板信息查询Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanQueryResult2(bool? callBack)
        {
            //页面model
            KanbanQuery2Model KanbanQueryResultModel = new KanbanQuery2Model();
            // Layout 2 repeats the layout 1 steps with KanbanQuery2Model and its own view. A
            // change to the shared flow has to be made in all six Result actions.
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            Session["KanbanSearchModel"] = KanbanQueryModel;
            if (callBack == true)
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanQuery2Model>(out KanbanQueryResultModel);
            }
            //调用服务
            ReportKanbanQueryInfo reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
            ServiceAgent serviceAgent = GetServiceAgent();
            reportKanbanQueryInfo = serviceAgent.InvokeServiceFunction<ReportKanbanQueryInfo>("ReportKanbanQueryBLL_GetSummary", reportKanbanQueryInfo);
            //设置页面的model
            KanbanQueryResultModel = CopyToModel<KanbanQuery2Model, ReportKanbanQueryInfo>(reportKanbanQueryInfo);
            KanbanQueryResultModel.url = @"/ReportKanbanQuery/GetList";
            KanbanQueryResultModel.rownumbers = false;
            KanbanQueryResultModel.checkbox = false;
            KanbanQueryResultModel.ImmediateSearch = true;
            KanbanQueryResultModel.singleSelect = true;
            return View("KanbanQueryResult2", KanbanQueryResultModel);
        }

        /// <summary>
        /// Action 看板信息查询Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanQueryResult3(bool? callBack)
        {
            //页面model
            KanbanQuery3Model KanbanQueryResultModel = new KanbanQuery3Model();
            // Layout 3 follows the same sequence: save criteria to session, call the summary
            // service, copy onto KanbanQuery3Model, set grid flags.
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            Session["KanbanSearchModel"] = KanbanQueryModel;
            if (callBack == true)
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanQuery3Model>(out KanbanQueryResultModel);
            }
            //调用服务
            ReportKanbanQueryInfo reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
            ServiceAgent serviceAgent = GetServiceAgent();
            reportKanbanQueryInfo = serviceAgent.InvokeServiceFunction<ReportKanbanQueryInfo>("ReportKanbanQueryBLL_GetSummary", reportKanbanQueryInfo);
            //设置页面的model
            KanbanQueryResultModel = CopyToModel<KanbanQuery3Model, ReportKanbanQueryInfo>(reportKanbanQueryInfo);
            KanbanQueryResultModel.url = @"/ReportKanbanQuery/GetList";
            KanbanQueryResultModel.rownumbers = false;
            KanbanQueryResultModel.checkbox = false;
            KanbanQueryResultModel.ImmediateSearch = true;
            KanbanQueryResultModel.singleSelect = true;
            return View("KanbanQueryResult3", KanbanQueryResultModel);
        }
        /// <summary>
        /// Action 看板信息查询Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanQueryResult4(bool? callBack)
        {
            //页面model
            KanbanQuery4Model KanbanQueryResultModel = new KanbanQuery4Model();
            // Layout 4 differs from layout 1 only in its model type and view name.
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            Session["KanbanSearchModel"] = KanbanQueryModel;
            if (callBack == true)
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanQuery4Model>(out KanbanQueryResultModel);
            }
            //调用服务
            ReportKanbanQueryInfo reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
            ServiceAgent serviceAgent = GetServiceAgent();
            reportKanbanQueryInfo = serviceAgent.InvokeServiceFunction<ReportKanbanQueryInfo>("ReportKanbanQueryBLL_GetSummary", reportKanbanQueryInfo);
            //设置页面的model
            KanbanQueryResultModel = CopyToModel<KanbanQuery4Model, ReportKanbanQueryInfo>(reportKanbanQueryInfo);
            KanbanQueryResultModel.url = @"/ReportKanbanQuery/GetList";
            KanbanQueryResultModel.rownumbers = false;
            KanbanQueryResultModel.checkbox = false;
            KanbanQueryResultModel.ImmediateSearch = true;
            KanbanQueryResultModel.singleSelect = true;
            return View("KanbanQueryResult4", KanbanQueryResultModel);
        }
        /// <summary>
        /// Action 看板信息查询Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanQueryResult5(bool? callBack)
        {
            //页面model
            KanbanQuery5Model KanbanQueryResultModel = new KanbanQuery5Model();
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            Session["KanbanSearchModel"] = KanbanQueryModel;
            if (callBack == true)
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanQuery5Model>(out KanbanQueryResultModel);
            }
            //调用服务
            ReportKanbanQueryInfo reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
            ServiceAgent serviceAgent = GetServiceAgent();

            reportKanbanQueryInfo = serviceAgent.InvokeServiceFunction<ReportKanbanQueryInfo>("ReportKanbanQueryBLL_GetSummary", reportKanbanQueryInfo);
            //设置页面的model
            KanbanQueryResultModel = CopyToModel<KanbanQuery5Model, ReportKanbanQueryInfo>(reportKanbanQueryInfo);
            KanbanQueryResultModel.url = @"/ReportKanbanQuery/GetList";
            KanbanQueryResultModel.rownumbers = false;
            // Layout 5 is the only result layout that turns the checkbox column on; the other five
            // set it false.
            KanbanQueryResultModel.checkbox = true;
            KanbanQueryResultModel.ImmediateSearch = true;
            KanbanQueryResultModel.singleSelect = true;
            
            return View("KanbanQueryResult5", KanbanQueryResultModel);
        }
        /// <summary>
        /// Layout 6 follows the same steps as the other Result actions, with KanbanQuery6Model and
        /// the KanbanQueryResult6 view.
        /// </summary>
        [HandleException]
        public ActionResult KanbanQueryResult6(bool? callBack)
        {
            //页面model
            KanbanQuery6Model KanbanQueryResultModel = new KanbanQuery6Model();
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            Session["KanbanSearchModel"] = KanbanQueryModel;
            if (callBack == true)
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanQuery6Model>(out KanbanQueryResultModel);
            }
            //调用服务
            ReportKanbanQueryInfo reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
            ServiceAgent serviceAgent = GetServiceAgent();
            reportKanbanQueryInfo = serviceAgent.InvokeServiceFunction<ReportKanbanQueryInfo>("ReportKanbanQueryBLL_GetSummary", reportKanbanQueryInfo);
            //设置页面的model
            KanbanQueryResultModel = CopyToModel<KanbanQuery6Model, ReportKanbanQueryInfo>(reportKanbanQueryInfo);
            KanbanQueryResultModel.url = @"/ReportKanbanQuery/GetList";
            KanbanQueryResultModel.rownumbers = false;
            KanbanQueryResultModel.checkbox = false;
            KanbanQueryResultModel.ImmediateSearch = true;
            KanbanQueryResultModel.singleSelect = true;
            
            return View("KanbanQueryResult6", KanbanQueryResultModel);
        }
      
       /// <summary>
       /// Returns one page of grid rows as JSON for whichever layout the session criteria name. It
       /// takes no criteria from the request itself.
       /// </summary>
       [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            //页面model
            KanbanQuery1Model KanbanQuery1Model = new KanbanQuery1Model();
            KanbanQuery2Model KanbanQuery2Model = new KanbanQuery2Model();
            KanbanQuery3Model KanbanQuery3Model = new KanbanQuery3Model();
            KanbanQuery4Model KanbanQuery4Model = new KanbanQuery4Model();
            KanbanQuery5Model KanbanQuery5Model = new KanbanQuery5Model();
            KanbanQuery6Model KanbanQuery6Model = new KanbanQuery6Model();
            DataPage dataPage = new DataPage();
            // The cast expects criteria saved by a Result action or DirectResult. With nothing in
            // session the model is null, and reading OutputLayout throws.
            KanbanQueryModel kanbanQueryModel = (KanbanQueryModel)Session["KanbanSearchModel"];
            ReportKanbanQueryInfo reportKanbanQueryInfo = null;
            // Each branch first builds paging with GetDataPage from a newly constructed layout
            // model. It then copies the session criteria into that layout type and on into
            // ReportKanbanQueryInfo; for example, "3" uses KanbanQuery3Model for both steps. A
            // value outside "1" to "6" matches no branch, so the service gets null criteria and
            // the default DataPage.
            if (kanbanQueryModel.OutputLayout == "1")
            {
                dataPage = GetDataPage(KanbanQuery1Model);
                KanbanQuery1Model = CopyToModel<KanbanQuery1Model, KanbanQueryModel>(kanbanQueryModel);
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQuery1Model>(KanbanQuery1Model);
            }
            else if (kanbanQueryModel.OutputLayout == "2")
            {
                dataPage = GetDataPage(KanbanQuery2Model);
                KanbanQuery2Model = CopyToModel<KanbanQuery2Model, KanbanQueryModel>(kanbanQueryModel);
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQuery2Model>(KanbanQuery2Model);
            }
            else if (kanbanQueryModel.OutputLayout == "3")
            {
                dataPage = GetDataPage(KanbanQuery3Model);
                KanbanQuery3Model = CopyToModel<KanbanQuery3Model, KanbanQueryModel>(kanbanQueryModel);
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQuery3Model>(KanbanQuery3Model);
            }
            else if (kanbanQueryModel.OutputLayout == "4")
            {
                dataPage = GetDataPage(KanbanQuery4Model);
                KanbanQuery4Model = CopyToModel<KanbanQuery4Model, KanbanQueryModel>(kanbanQueryModel);
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQuery4Model>(KanbanQuery4Model);
            }
            else if (kanbanQueryModel.OutputLayout == "5")
            {
                dataPage = GetDataPage(KanbanQuery5Model);
                KanbanQuery5Model = CopyToModel<KanbanQuery5Model, KanbanQueryModel>(kanbanQueryModel);
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQuery5Model>(KanbanQuery5Model);
            }
            else if (kanbanQueryModel.OutputLayout == "6")
            {
                dataPage = GetDataPage(KanbanQuery6Model);
                KanbanQuery6Model = CopyToModel<KanbanQuery6Model, KanbanQueryModel>(kanbanQueryModel);
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQuery6Model>(KanbanQuery6Model);
            }            
            ServiceAgent serviceAgent = GetServiceAgent();
            //调用服务前台调用的地方（action）进行调用                                                             
            DataResult<DataPage> result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>("ReportKanbanQueryBLL_GetList", reportKanbanQueryInfo, dataPage);
            //服务调用结果Z转换为jason数据结构
            DataGridResult<ReportKanbanQueryInfo> DataGridResult = new DataGridResult<ReportKanbanQueryInfo>();
            DataGridResult.Total = result.Result.RecordCount;
            // When the service returns no row payload, Rows stays unset, while Total is still
            // taken from RecordCount.
            if (result.Result.Result != null)
            {
                // The payload is a JSON string. It is deserialized into ReportKanbanQueryInfo rows
                // and then serialized again by GetJsonSource for the grid.
                DataGridResult.Rows = JsonConvertHelper.GetDeserialize<List<ReportKanbanQueryInfo>>(result.Result.Result.ToString());
            }
            return Content(DataGridResult.GetJsonSource());
        }

        /// <summary>
        /// Stores the posted criteria in session for the chosen layout's grid and export, and shows
        /// that layout's result page without the summary counters.
        /// </summary>
        [HandleException]
        public ActionResult DirectResult()
        {
            List<KanbanQueryModel> kanbanQueryMolist = new List<KanbanQueryModel>();
            KanbanQueryModel KanbanQueryModel = GetModel<KanbanQueryModel>();
            try
            {
                // Saving criteria here lets GetList and ExportExcel work even though no summary
                // service call is made on this path.
                Session["KanbanSearchModel"] = KanbanQueryModel;
                // Each layout gets a new model of its type, so the url and grid flags that the
                // Result actions set are not set here.
                if (KanbanQueryModel.OutputLayout == "1")
                {
                    KanbanQuery1Model kanbanQuery1Model = new KanbanQuery1Model();
                    Session["KanbanSearchModel"] = KanbanQueryModel; 
                    return View("KanbanQueryResult1", kanbanQuery1Model);
                    
                }
                else if (KanbanQueryModel.OutputLayout == "2")
                {
                    KanbanQuery2Model kanbanQuery2Model = new KanbanQuery2Model();
                    
                    return View("KanbanQueryResult2", kanbanQuery2Model);
                }
                else if (KanbanQueryModel.OutputLayout == "3")
                {
                    
                    KanbanQuery3Model kanbanQuery3Model = new KanbanQuery3Model();
                    
                    return View("KanbanQueryResult3", kanbanQuery3Model);
                }
                else if (KanbanQueryModel.OutputLayout == "4")
                {
                    KanbanQuery4Model kanbanQuery4Model = new KanbanQuery4Model();
                    
                    return View("KanbanQueryResult4", kanbanQuery4Model);
                }
                else if (KanbanQueryModel.OutputLayout == "5")
                {
                    KanbanQuery5Model kanbanQuery5Model = new KanbanQuery5Model();
                    return View("KanbanQueryResult5", kanbanQuery5Model);
                    
                }
                else if (KanbanQueryModel.OutputLayout == "6")
                {
                    KanbanQuery6Model kanbanQuery6Model = new KanbanQuery6Model();
                   
                    return View("KanbanQueryResult6", kanbanQuery6Model);
                }
                else
                {
                    // A layout value outside "1" to "6" goes back to the criteria page with the
                    // posted values, which remain in session as well.
                    return View("KanbanQueryList", KanbanQueryModel);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        
        /// <summary>
        /// [导出Excel]按钮(BS037)——函数(B01)
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            //设置查询条件
            KanbanQueryModel KanbanQueryModel = (KanbanQueryModel)Session["KanbanSearchModel"];
            //页面传过来的参数
            ReportKanbanQueryInfo reportKanbanQueryInfo = null;
            DataTable dt = new DataTable();
            // The export builds its query from the criteria saved in session by the last search,
            // not from posted form values, so it follows the same criteria GetList uses.
            ServiceAgent serviceAgent = GetServiceAgent();
            // The data table is fetched before the layout is checked, so a layout outside "1" to
            // "6" still runs the query and then returns null.
            try
            {
                // 预处理
                reportKanbanQueryInfo = CopyToModel<ReportKanbanQueryInfo, KanbanQueryModel>(KanbanQueryModel);
                //调用服务
                dt = serviceAgent.InvokeServiceFunction<DataTable>(ReportService.ReportKanbanQueryBLL_GetExcelDataTable.ToString(), reportKanbanQueryInfo);
                //导出为excel，并返回Excel文件
                IEFileTool ieFileTool = new IEFileTool();
                //看板信息查询
                if (reportKanbanQueryInfo.OutputLayout == "1")
                {
                    // Each layout passes its own name, ReportKanbanQuery followed by the layout
                    // digit. The file name is the layout title, then today's date formatted
                    // yyyy-MM-dd, then ".xls".
                    return ieFileTool.GetExcelFileResult("ReportKanbanQuery1", "基于条码看板查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
                }
                    
                else if (reportKanbanQueryInfo.OutputLayout == "2")
                {
                    return ieFileTool.GetExcelFileResult("ReportKanbanQuery2", "基于零件号+工厂看板查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
                }
                else if (reportKanbanQueryInfo.OutputLayout == "3")
                {
                    return ieFileTool.GetExcelFileResult("ReportKanbanQuery3", "基于零件号+工厂+要货地看板查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
                }
                else if (reportKanbanQueryInfo.OutputLayout == "4")
                {
                    return ieFileTool.GetExcelFileResult("ReportKanbanQuery4", "基于零件号+工厂+供应商看板查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
                }
                else if (reportKanbanQueryInfo.OutputLayout == "5")
                {
                    return ieFileTool.GetExcelFileResult("ReportKanbanQuery5", "基于零件号+工厂+承运商看板查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
                }
                else if (reportKanbanQueryInfo.OutputLayout == "6")
                {
                    return ieFileTool.GetExcelFileResult("ReportKanbanQuery6", "基于入库人+条码量看板查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
                }
                else
                {
                    // MVC turns a null action result into an empty response, so no file is sent
                    // for an unknown layout.
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
