/*
 * Drives a report query page. Index renders the view; InterchangeableRequestList builds the grid
 * model and points it at GetList. GetList turns the posted filter fields into paging info and a
 * service parameter, calls the remote list service and returns one page of rows as grid JSON.
 * ExportExcel sends the same filters to an export service and returns the resulting table as an
 * .xls download. When callBack is true, the list actions share the filters saved by an earlier
 * GetList through the select buffer.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Web.Models;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Models;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Entity.Report;
using System.Data;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    public class InterchangeableRequestController : QController
    {
        #region 查询页面
        public ActionResult Index()
        {
            return View();
        }
        #endregion
        #region 查询
        [HandleException]
        public ActionResult InterchangeableRequestList(bool? callBack)
        {
            InterchangeableRequestModel model = new InterchangeableRequestModel();
            // On a callback the model is refilled from the saved filters, but the date assignments
            // below still run afterwards, so both date ranges always end up at the helper's
            // defaults.
            if (callBack != null && (bool)callBack)
                TryGetSelectBuffer<InterchangeableRequestModel>(ref model);
            ReportHelper reporthelpe = new ReportHelper();
            // Both create-date ranges get the same begin and end values from this one helper call.
            QueryTimeRangeModel q = reporthelpe.GetQueryTimeRange(-1);
            model.CREATEDATEBEGIN1 = q.BeginDate;
            model.CREATEDATEEND1 = q.EndDate;

            model.CREATEDATEBEGIN2 = q.BeginDate;
            model.CREATEDATEEND2 = q.EndDate;
            model.rownumbers = false;
            //表头字段上的查询按钮  true 显示 false 隐藏
            model.ImmediateSearch = false;
            //显示复选框    true 显示 false 隐藏
            model.checkbox = false;
            // The grid fetches its rows from this address, so it has to keep matching the GetList
            // action's route.
            model.url = "/InterchangeableRequest/GetList";
            return View("InterchangeableRequestList", model);
        }
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            InterchangeableRequestModel model = null;
            DataResult<DataPage> returnValue = null;
            DataPage dataPage = null;
            ServiceAgent agent = GetServiceAgent();
            TELVENEX.Report.Entity.Report.InterchangeableRequest param = null;
            try
            {
                model = GetModel<InterchangeableRequestModel>();

                // A callback replaces the posted criteria with the saved ones; a normal request
                // saves its criteria so a later callback can restore them.
                if (callBack != null && (bool)callBack)
                {
                    TryGetSelectBuffer<InterchangeableRequestModel>(ref model);
                }
                else {
                    SetSelectBuffer<InterchangeableRequestModel>(model);
                }

                dataPage = GetDataPage(model);
                param = CopyToModel<Entity.Report.InterchangeableRequest, InterchangeableRequestModel>(model);
                //调用服务
                ServiceAgent serviceagent = GetServiceAgent();
                returnValue = serviceagent.InvokeServiceFunction<DataResult<DataPage>>("InterchangeableRequestBLL_GetList",
                    param, dataPage);
                // The service hands back failures in Ex instead of throwing, so it is rethrown
                // here for HandleException to process.
                if (returnValue.Ex != null) throw returnValue.Ex;
                //转换为序列化对象
                DateGridResult<Entity.Report.InterchangeableRequest> listobj = new DateGridResult<Entity.Report.InterchangeableRequest>();
                // Total is the full record count, not the number of rows on this page, so the grid
                // can work out how many pages there are.
                listobj.Total = returnValue.Result.RecordCount;
                // The page's rows come back as a JSON string and are parsed into entity objects
                // before being serialized again for the grid.
                listobj.Rows = JsonConvertHelper.GetDeserialize<List<Entity.Report.InterchangeableRequest>>(returnValue.Result.Result.ToString());
                return Content(listobj.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 导出
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            InterchangeableRequestModel model = null;
            Entity.Report.InterchangeableRequest param = null;
            DataTable exceldata = null;
            ServiceAgent agent = GetServiceAgent();


            string selectKey = Request.Form["selectKey"];
            try
            {
                model = GetModel<InterchangeableRequestModel>();
                param = CopyToModel<Entity.Report.InterchangeableRequest, InterchangeableRequestModel>(model);
                // Unlike GetList, no DataPage is passed, so the export is not limited to one page.
                exceldata = agent.InvokeServiceFunction<DataTable>("InterchangeableRequestBLL_GetExportData",param);
                IEFileTool filetool = new IEFileTool();
                return filetool.GetExcelFileResult("InterchangeableRequest", "通用件累计量查询信息"+DateTime.Now.ToString("yyyy-MM-dd")+".xls", exceldata);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion



    }
}
