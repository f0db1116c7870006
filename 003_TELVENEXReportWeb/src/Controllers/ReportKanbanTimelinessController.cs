/*
 * Serves a kanban arrival timeliness report. KanbanTimelinessList renders the page and points its
 * grid at GetList, which sends the posted filters and a page request to the report service and
 * returns one page of rows as grid JSON. Filters live in the base controller's select buffer: a
 * GetList call without callBack stores them, and a call with callBack=true reads them back, so the
 * page and grid can restore the last query. ExportExcel sends the same kind of filter copy to the
 * service without paging and returns the resulting DataTable as an .xls file. The two combobox
 * actions supply fixed option lists for the filter form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Report.Web.Models;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Entity;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Message;
using System.Data;
using QMFrameWork.WebUI.Util;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    public class ReportKanbanTimelinessController : TELVENEX.Common.Web.Controllers.QController
    {
        /// <summary>
        /// 看板到货及时性分析
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanTimelinessList(bool? callBack)
        {
            // ImmediateSearch and checkbox are set before the buffer restore below, so whatever
            // the restore writes into the model replaces them; checkbox is set to false again
            // after the restore.
            KanbanTimelinessModel _Model = base.GetModel<KanbanTimelinessModel>();
            _Model.ImmediateSearch = false;
            _Model.checkbox = false;
            // GetValueOrDefault returns false for null, so the restore runs only when callBack is
            // true.
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                base.TryGetSelectBuffer<KanbanTimelinessModel>(ref _Model);
            }
            //布局控制
            _Model.rownumbers = false;
            _Model.checkbox = false;
            _Model.singleSelect = true;
            // The grid loads its rows from this URL, which the Default route sends to the GetList
            // action below.
            _Model.url = "/ReportKanbanTimeliness/GetList";
            return View("KanbanTimelinessList", _Model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            //定义返回结果集
            List<KanbanTimelinessModel> _chartList = new List<KanbanTimelinessModel>();
            KanbanTimelinessModel _SelectModel = null;
            DataPage _Page = null;
            KanbanTimelinessModel _Model = null;
            try
            {
                _Model = base.GetModel<KanbanTimelinessModel>();
                if (callBack.GetValueOrDefault() && callBack != null)
                {
                    // On a callback the filters saved earlier replace the posted ones.
                    base.TryGetSelectBuffer<KanbanTimelinessModel>(ref _Model);
                }
                else
                {
                    // A fresh query stores its filters for a later callback.
                    base.SetSelectBuffer<KanbanTimelinessModel>(_Model);
                }
                // The page request is built from the model, so paging and sort values posted by
                // the grid, or restored from the buffer, control it.
                _Page = base.GetDataPage(_Model);
                // The service receives the entity copy, not the web model, so only members that
                // CopyToModel carries across reach the query.
                ReportKanbanTimelinessInfo InnerModel = base.CopyToModel<ReportKanbanTimelinessInfo, KanbanTimelinessModel>(_Model);
                ServiceAgent Agent = base.GetServiceAgent();
                DataResult<DataPage> dataResult = Agent.InvokeServiceFunction<DataResult<DataPage>>("ReportKanbanTimelinessBLL_GetList", InnerModel, _Page);


                DataGridResult<ReportKanbanTimelinessInfo> gridResult = new DataGridResult<ReportKanbanTimelinessInfo>();
                // Total is the full match count from RecordCount, while Rows holds only the
                // current page; a null Result leaves Rows unset and the grid gets just the total.
                gridResult.Total = dataResult.Result.RecordCount;
                if (dataResult.Result.Result != null)
                {
                    // The rows come back as a JSON string and are deserialized into entities
                    // before being serialized again in the grid's format.
                    gridResult.Rows = JsonConvertHelper.GetDeserialize<List<ReportKanbanTimelinessInfo>>(dataResult.Result.Result.ToString());
                }
                return Content(gridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {

            KanbanTimelinessModel _Model = null;
            ReportKanbanTimelinessInfo _innerModel = null;
            DataTable _Datatable = new DataTable();
            ServiceAgent Agent = base.GetServiceAgent();
            try
            {
                _Model = base.GetModel<KanbanTimelinessModel>();
                //复制出界面传递进来的条件
                _innerModel = base.CopyToModel<ReportKanbanTimelinessInfo, KanbanTimelinessModel>(_Model);
                //获取导出结果集
                _Datatable = Agent.InvokeServiceFunction<DataTable>(ReportService.ReportKanbanTimelinessBLL.ToString(), _innerModel);
                IEFileTool iefileTool = new IEFileTool();
                // The download name ends with today's date in yyyy-MM-dd form followed by .xls.
                return iefileTool.GetExcelFileResult("KanbanTimeliness", "看板到货及时性" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", _Datatable);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 判定客户是否按时到货数据源
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetIsOvertimeDataSource()
        {
            try
            {


                // ID 0 is labelled all, 1 yes and 2 no; the ID strings are the values the filter
                // form posts.
                ComboboxResult result = new ComboboxResult();
                result.Add(new ComboboxItem() { ID = "0", Text = "所有" });
                result.Add(new ComboboxItem() { ID = "1", Text = "是" });
                result.Add(new ComboboxItem() { ID = "2", Text = "否" });

                return Content(result.ToString());
            }
            catch (Exception ex)
            { throw ex; }
        }


        /// <summary>
        /// 数据库版本
        /// </summary>
        [HandleException]
        public ActionResult GetDataSources()
        {
            try
            {
                // ID 0 is labelled current database, 1 first-level database and 2 second-level
                // database.
                ComboboxResult result = new ComboboxResult();
                result.Add(new ComboboxItem() { ID = "0", Text = "当前数据库" });
                result.Add(new ComboboxItem() { ID = "1", Text = "一级数据库" });
                result.Add(new ComboboxItem() { ID = "2", Text = "二级数据库" });

                return Content(result.ToString());
            }
            catch (Exception ex) { throw ex; }

        }

    }
}
