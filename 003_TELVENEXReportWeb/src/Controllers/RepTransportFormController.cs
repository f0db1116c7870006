/*
 * Serves a waybill report. The list page gets a default date range and grid settings, and its grid
 * then posts the filter to GetList, which asks the remote report service for one page and returns
 * it as grid JSON. A detail page for one waybill number loads all of its lines through
 * GetDetailList, and two POST actions turn the same kinds of filter into Excel downloads. The list
 * and detail queries share a select buffer: a normal call stores the posted conditions, and a call
 * with callBack set to true reads the stored ones back, so a page that is returned to keeps its
 * last filter.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using TELVENEX.Report.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common;
using QMFrameWork.Data;
using TELVENEX.Report.Web.Models;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Common.Serialization;
using System.Data;
using QMFrameWork.WebUI.Util;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 报表分析页:RepTransportForm
    /// </summary>
    public class RepTransportFormController  : QController
    {
        /// <summary>
        /// 加载运单信息页
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult RepTransportFormList(bool? callBack)
        {
            RepTransportFormModel model = GetModel<RepTransportFormModel>();

            // On a callBack return, the conditions buffered by an earlier GetList call are read
            // back into the model, so the page shows the previous filter.
            if (callBack.GetValueOrDefault() == true)
            {
                this.TryGetSelectBuffer<RepTransportFormModel>(ref model);
            }
            // The begin and end dates are set after the buffer is read, so even a callBack load
            // shows the range returned for the argument -2 rather than the buffered dates.
            ReportHelper reportHelper=new ReportHelper();
            var datetime= reportHelper.GetQueryTimeRange(-2);
            model.BEGINDATE = datetime.BeginDate;
            model.ENDDATE = datetime.EndDate;
            // Grid settings: row numbers are shown, data comes from GetList, only one row can be
            // selected at a time, and there is no checkbox column.
            model.rownumbers = true;
            model.url = "/RepTransportForm/GetList";
            model.singleSelect = true;
            model.checkbox = false;
            return View("RepTransportFormList", model);
        }

        /// <summary>
        /// 获取运单信息列表
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<RepTransportFormModel> modelList = new List<RepTransportFormModel>();
            RepTransportFormModel modelData = null;
            DataPage dplCurPage = null;
            ServiceAgent remote = GetServiceAgent();
            RepTransportFormInfo condition = null;
            DataResult<DataPage> result = null;
            try
            {
                modelData = GetModel<RepTransportFormModel>();
                // An empty FirstInFlag returns an empty grid (Total 0, no rows) without calling
                // the service, so a request that does not set this flag never runs the report
                // query.
                if (string.IsNullOrEmpty(modelData.FirstInFlag))
                {
                    QMFrameWork.WebUI.DataSource.DateGridResult<RepTransportFormInfo> NullResult = new QMFrameWork.WebUI.DataSource.DateGridResult<RepTransportFormInfo>();
                    NullResult.Total = 0;
                    NullResult.Rows = new List<RepTransportFormInfo>();
                    return Content(NullResult.GetJsonSource());
                }
                // With callBack true, the posted filter is replaced by the buffered one; otherwise
                // the posted filter is stored so that a later callBack request can restore it.
                if (callBack.GetValueOrDefault() == true)
                {
                    this.TryGetSelectBuffer<RepTransportFormModel>(ref modelData);
                }
                else
                {
                    this.SetSelectBuffer<RepTransportFormModel>(modelData);
                }
                // The page request is built from the model's paging fields, and the same model is
                // copied into the entity that carries the filter to the service.
                dplCurPage = base.GetDataPage(modelData);
                condition = base.CopyToModel<RepTransportFormInfo, RepTransportFormModel>(modelData);
                QMFrameWork.WebUI.DataSource.DateGridResult<RepTransportFormInfo> jsonResult = new  QMFrameWork.WebUI.DataSource.DateGridResult<RepTransportFormInfo>();
                // The remote call reports its error in Ex instead of throwing, so it is rethrown
                // here to reach the HandleException handling.
                result = remote.InvokeServiceFunction<DataResult<DataPage>>(ReportService.RepTransportFormService_GetPage.ToString(), condition, dplCurPage);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }

                // Total is the RecordCount of all matching rows, while Result.Result holds only
                // the current page as JSON text, which is deserialized into the rows.
                jsonResult.Total = result.Result.RecordCount;
                jsonResult.Rows = JsonConvertHelper.GetDeserialize<List<RepTransportFormInfo>>(result.Result.Result.ToString());
                return Content(jsonResult.GetJsonSource());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Decides whether a stock query has enough filter to run. If both create dates are set, it
        /// returns true. If neither date is set, it returns true only when at least one of WERKSID,
        /// MATERIALID, LINEID or CORPID is set. If only the end date is set, it returns false, and
        /// if only the begin date is set, it returns true. For example, no dates with only CORPID
        /// set gives true, and no dates with none of the four set gives false.
        /// </summary>
        private bool ValidateDate(StockExistInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return true;
            }
            else
            {
                if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
                {
                    if (!string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.MATERIALID) || !string.IsNullOrEmpty(condition.LINEID) || !string.IsNullOrEmpty(condition.CORPID))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// 加载运单明细信息页
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [ValidateInput(false)]
        public ActionResult RepTransportFormDetailList(bool? callBack)
        {
            ServiceAgent remote = GetServiceAgent();
            RepTransportFormDetailModel model = new RepTransportFormDetailModel();
            // Both values come from the query string, not from form binding; a callBack request
            // may then overwrite them with the buffered detail model.
            model.TRANSPORTFORMNO = Request.QueryString["TRANSPORTFORMNO"];
            model.MS = Request.QueryString["MS"];
            if (callBack.GetValueOrDefault() == true)
            {
                this.TryGetSelectBuffer<RepTransportFormDetailModel>(ref model);
            }
            // The waybill number is put into the data URL encoded. The
            // detail grid is not paged, so all lines of the waybill load at once.
            model.url = "/RepTransportForm/GetDetailList?TRANSPORTFORMNO=" + HttpUtility.UrlEncode(Request.QueryString["TRANSPORTFORMNO"]);
            model.pagination = false;
            return View("RepTransportFormDetailList", model);
        }

        /// <summary>
        /// 获取运单明细信息列表
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetDetailList(bool? callBack)
        {
            List<RepTransportFormDetailModel> modelList = new List<RepTransportFormDetailModel>();
            RepTransportFormDetailModel modelData = null;
            ServiceAgent remote = GetServiceAgent();
            RepTransportFormDetailInfo condition = null;

            try
            {
                modelData = GetModel<RepTransportFormDetailModel>();
                // The waybill number in the query string, which the detail page puts into the grid
                // URL, overrides any posted value before the buffer is written or read.
                modelData.TRANSPORTFORMNO = Request.QueryString["TRANSPORTFORMNO"];
                if (callBack.GetValueOrDefault() == true)
                {
                    this.TryGetSelectBuffer<RepTransportFormDetailModel>(ref modelData);
                }
                else
                {
                    this.SetSelectBuffer<RepTransportFormDetailModel>(modelData);
                }
                condition = base.CopyToModel<RepTransportFormDetailInfo, RepTransportFormDetailModel>(modelData);
                var result = remote.InvokeServiceFunction<List<RepTransportFormDetailInfo>>(ReportService.RepTransportFormService_GetDetails.ToString(), condition);
                QMFrameWork.WebUI.DataSource.DateGridResult<RepTransportFormDetailInfo> jsonResult=new QMFrameWork.WebUI.DataSource.DateGridResult<RepTransportFormDetailInfo>();
                // Only Rows is set, so Total keeps the DateGridResult default.
                jsonResult.Rows = result;
                return Content(jsonResult.GetJsonSource());

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Exports the posted list filter. No select buffer is used and no page request is sent, so
        /// the service gets exactly the posted conditions.
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            RepTransportFormModel condition = null;
            RepTransportFormInfo entity = null;
            DataTable exportSource = null;
            ServiceAgent remote = GetServiceAgent();

            try
            {
                condition = base.GetModel<RepTransportFormModel>();
                entity = base.CopyToModel<RepTransportFormInfo, RepTransportFormModel>(condition);
                exportSource = remote.InvokeServiceFunction<DataTable>(ReportService.RepTransportFormService_Export.ToString(), entity);
                var fileTool = new IEFileTool();
                // The file name is the fixed title followed by today's date in yyyy-MM-dd form.
                return fileTool.GetExcelFileResult("TransFrom", "运单信息" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", exportSource);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Exports waybill lines the same way ExportExcel exports waybills, using the detail model
        /// and the detail export service. Unlike GetDetailList, the waybill number here must come
        /// from the posted form, since it is not read from the query string.
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ExportDetail()
        {
            RepTransportFormDetailModel condition = null;
            RepTransportFormDetailInfo entity = null;
            DataTable exportSource = null;

            ServiceAgent remote = GetServiceAgent();

            try
            {
                condition = base.GetModel<RepTransportFormDetailModel>();
                entity = base.CopyToModel<RepTransportFormDetailInfo, RepTransportFormDetailModel>(condition);
                exportSource = remote.InvokeServiceFunction<DataTable>(ReportService.RepTransportFormService_ExportDetail.ToString(), entity);
                var fileTool = new IEFileTool();
                return fileTool.GetExcelFileResult("TransFromDetail", "运单明细信息" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", exportSource);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
