/*
 * Backs the inner request detail report with a list page, a paged grid query and an Excel export.
 * InnerRequestList builds the page model with a default request-date range and sends the grid to
 * GetList. GetList returns an empty grid until the request carries FirstInFlag. After that it
 * either saves the query to the select buffer or restores it, then pages the query through the
 * report service. ExportExcel fetches the full matching set from an export service and can narrow
 * it in memory to a colon-separated list of request ids. Two private validators hold the rules for
 * when a date pair, or the lack of one, is an acceptable filter.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using System.Diagnostics;
using TELVENEX.Common.Web;
using TELVENEX.Report.Web.Models;
using TELVENEX.Report.Entity;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Util;
using TELVENEX.Report.Web.Models.Alert;
using System.Data;
using QMFrameWork.Common;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 报表查询控制器自动生成.
    /// </summary>
    public class ReportInnerRequestController : QController
    {

        #region 视图对应控制器方法 ReportInnerRequest

        /// <summary>
        /// 收容状态明细查询画面.
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult InnerRequestList(bool? callBack)
        {
            InnerRequestModel searchCondition = new InnerRequestModel();

            if (callBack == true)
            {
                TryGetSelectBuffer(ref searchCondition);
            }

            ReportHelper reportHelper = new ReportHelper();//时间控件设置
            // The range is set after any buffer restore, so the page always opens with the default
            // dates even when the other fields came from the buffer.
            var timeRange = reportHelper.GetQueryTimeRange(-2);//默认查询2天内数据
            searchCondition.REQUESTDATEBEGIN = timeRange.BeginDate;
            searchCondition.REQUESTDATEEND = timeRange.EndDate;
            searchCondition.url = "/ReportInnerRequest/GetList";
            return View("InnerRequestList", searchCondition);
        }

        /// <summary>
        /// 收容状态明细查询
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            var rows = new List<InnerRequestModel>();
            InnerRequestModel searchCondition = null;
            var pageInfo = default(DataPage);
            ServiceAgent sa = GetServiceAgent();
            var serviceICondition = default(InnerRequestInfo);//参数
            var serviceResult = default(DataResult<DataPage>);
            try
            {
                searchCondition = GetModel<InnerRequestModel>();

                // This check runs before the buffer is touched, so a request without FirstInFlag
                // never calls the service and never overwrites the saved query. It returns Total 0
                // and an empty Rows list, which lets the grid render empty on first load.
                if (string.IsNullOrEmpty(searchCondition.FirstInFlag))
                {
                    var dG_Result = new DateGridResult<InnerRequestInfo>()
                    {
                        Total = 0,
                        Rows = new List<InnerRequestInfo>()
                    };
                    return Content(dG_Result.GetJsonSource());
                }

                // With callBack true, the posted model is replaced by the buffered query.
                // Otherwise the posted model becomes the buffered query for later page changes.
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref searchCondition);
                }
                else
                {
                    //设置查询缓存,翻页时用.
                    SetSelectBuffer(searchCondition);
                }

                pageInfo = GetDataPage(searchCondition);//分页条件

                serviceICondition = CopyToModel<InnerRequestInfo, InnerRequestModel>(searchCondition);
                var gridResult = new DateGridResult<InnerRequestInfo>();

                serviceResult = sa.InvokeServiceFunction<DataResult<DataPage>>(ReportService.GetListInnerRequest.ToString(),
                      serviceICondition, pageInfo);

                // Errors are carried in the result object, so they are rethrown here to reach the
                // exception handler.
                if (serviceResult.Ex != null) { throw serviceResult.Ex; }

                gridResult.Total = serviceResult.Result.RecordCount;
                // A null payload gives an empty row list instead of failing on ToString, while
                // Total still takes the service's record count.
                gridResult.Rows = serviceResult.Result.Result == null ? new List<InnerRequestInfo>()
                    : JsonConvertHelper.GetDeserialize<List<InnerRequestInfo>>(serviceResult.Result.Result.ToString());

                return Content(gridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                // Debug.WriteLine is compiled only into debug builds, so release builds just
                // rethrow.
                Debug.WriteLine(ex);
                throw ex;
            }
        }

        /// <summary>
        /// A pair with both ends set passes. A pair with only the end set fails, and a pair with
        /// only the begin set falls through to true. With neither end set, the condition passes
        /// only if at least one other listed filter is non-empty. For example, empty dates with
        /// MATERIALID set pass, but empty dates with every listed filter empty fail. Among the
        /// print dates, only PRINTDATEBEGIN counts as another filter.
        /// </summary>
        private bool ValidateRequestDate(InnerRequestInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.REQUESTDATEBEGIN) && !string.IsNullOrEmpty(condition.REQUESTDATEEND))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(condition.REQUESTDATEBEGIN) && string.IsNullOrEmpty(condition.REQUESTDATEEND))
            {
                if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID)
                || !string.IsNullOrEmpty(condition.LINEID) || !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.WERKSID)
                || !string.IsNullOrEmpty(condition.BINID) || !string.IsNullOrEmpty(condition.WORKSTATID) || !string.IsNullOrEmpty(condition.PRINTDATEBEGIN)
                || !string.IsNullOrEmpty(condition.REQUESTUSERNO) || !string.IsNullOrEmpty(condition.PRINTUSERNO))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(condition.REQUESTDATEBEGIN) && !string.IsNullOrEmpty(condition.REQUESTDATEEND))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This follows the same rules as ValidateRequestDate but for the print-date pair. Here
        /// REQUESTDATEBEGIN is the only request date counted as another filter, so a lone
        /// PRINTDATEBEGIN passes and a lone PRINTDATEEND fails.
        /// </summary>
        private bool ValidatePrintDate(InnerRequestInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.PRINTDATEBEGIN) && !string.IsNullOrEmpty(condition.PRINTDATEEND))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(condition.PRINTDATEBEGIN) && string.IsNullOrEmpty(condition.PRINTDATEEND))
            {
                if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID)
                || !string.IsNullOrEmpty(condition.LINEID) || !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.WERKSID)
                || !string.IsNullOrEmpty(condition.BINID) || !string.IsNullOrEmpty(condition.WORKSTATID) || !string.IsNullOrEmpty(condition.REQUESTDATEBEGIN)
                || !string.IsNullOrEmpty(condition.REQUESTUSERNO) || !string.IsNullOrEmpty(condition.PRINTUSERNO))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(condition.PRINTDATEBEGIN) && !string.IsNullOrEmpty(condition.PRINTDATEEND))
            {
                return false;
            }
            return true;
        }

        #endregion 视图对应控制器方法 ReportInnerRequest

        #region 导出Excel

        /// <summary> 导出Excel
        /// 
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            InnerRequestModel searchCondition = null;
            InnerRequestInfo serviceCondition = null;
            DataTable dt = null;
            ServiceAgent sa = GetServiceAgent();
            // The ids are read straight from the request parameters rather than from the bound
            // model, and an empty value exports every row.
            string ids = Request.Params["ids"];
            try
            {
                searchCondition = GetModel<InnerRequestModel>();
                serviceCondition = CopyToModel<InnerRequestInfo, InnerRequestModel>(searchCondition);
                // The export ignores paging and fetches the whole filtered set, and any id
                // narrowing happens after the data arrives.
                dt = sa.InvokeServiceFunction<DataTable>(ReportService.ExportListInnerRequest.ToString(),
                         serviceCondition);

                if (!string.IsNullOrEmpty(ids))
                {
                    DataView dv = new DataView(dt);
                    string rowFilter = "";
                    string[] idsArr = ids.Split(":".ToCharArray());
                    foreach (string id in idsArr)
                    {
                        // Single quotes in an id are doubled so that each id stays one string
                        // literal in the DataView filter. For ids "a:b" this builds "
                        // REQUESTID='a' or REQUESTID='b' or".
                        rowFilter += " REQUESTID='" + id.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        // This removes the trailing "or" left by the loop, turning " REQUESTID='a'
                        // or REQUESTID='b' or" into " REQUESTID='a' or REQUESTID='b' ".
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    dv.RowFilter = rowFilter;
                    // ToTable copies only the rows that pass the filter into a new table, which
                    // then replaces the fetched one for the export.
                    dt = dv.ToTable();
                }

                IEFileTool iEFileTool = new IEFileTool();

                // The file name ends with today's date in yyyy-MM-dd form, so each day's export
                // gets a distinct name.
                return iEFileTool.GetExcelFileResult("InnerRequest", "内看板要货信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 导出Excel
    }
}
