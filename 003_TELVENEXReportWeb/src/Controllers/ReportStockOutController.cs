/*
 * Serves the stock-out query page. StockOutList opens the grid with a creation-date range from
 * ReportHelper. GetList returns an empty grid until the page sends FirstInFlag. After that it
 * keeps the search in the select buffer and pages through QueryStockIO with the stock I/O type
 * "4". ExportExcel calls QueryStockIOExport with the same type and the posted search. When ids are
 * given, it keeps only rows whose ID is listed before writing the .xls file.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;

using QMFrameWork.WebUI.Attribute;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;

using QMFrameWork.Common.Exceptions;
using QMFrameWork.Log;
using QMFrameWork.Data;
using QMFrameWork.Data.Conditions;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// Every query here passes the type "4" to the shared stock I/O services, so the grid and the
    /// export cover the same kind of movement.
    /// </summary>
    public class ReportStockOutController : QController
    {
        /// <summary>
        /// 出库查询
        /// </summary>
        /// <returns></returns>
        public ActionResult StockOutList(bool? callBack)
        {
            // Unlike the other list pages, the model starts from the request values, not from a
            // blank model.
            StockOutModel dgModel = GetModel<StockOutModel>();
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                base.TryGetSelectBuffer<StockOutModel>(ref dgModel);
            }

            dgModel.rownumbers = false;
            ReportHelper rh = new ReportHelper();
            // The range from GetQueryTimeRange(-2.0) is written after the buffer restore. This
            // replaces any dates from the request or buffer, so the page always opens with this
            // range.
            QueryTimeRangeModel queryTime = rh.GetQueryTimeRange(-2 * 1.0);
            dgModel.CREATEDATEBEGIN = queryTime.BeginDate;
            dgModel.CREATEDATEEND = queryTime.EndDate;

            dgModel.url = "/ReportStockOut/GetList";
            dgModel.rownumbers = true;
            return View("StockOutList", dgModel);
        }

        /// <summary>
        /// 订单的查询
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<StockOutModel> searchModelList = new List<StockOutModel>();
            StockOutModel searchModel = null;
            DataPage page = null;
            var serviceAgent = GetServiceAgent();
            //先转换成Report查询对象
            StockInOutInfo condition = null;
            DataResult<DataPage> dr = null;
            try
            {

                //取页面参数
                searchModel = GetModel<StockOutModel>();
                // Without FirstInFlag, an empty grid with Total 0 is returned before the buffer is
                // touched or the service is called. This keeps the first automatic load from
                // running a query.
                if (string.IsNullOrEmpty(searchModel.FirstInFlag))
                {
                    DateGridResult<StockInOutInfo> emptyResult = new DateGridResult<StockInOutInfo>();
                    emptyResult.Total = 0;
                    emptyResult.Rows = new List<StockInOutInfo>();
                    return Content(emptyResult.GetJsonSource());
                }
                // The buffer is restored only when callBack is true. Otherwise the current values
                // replace what was saved.
                if (callBack.GetValueOrDefault() && callBack != null)
                {
                    TryGetSelectBuffer<StockOutModel>(ref searchModel);
                }
                else
                {
                    SetSelectBuffer<StockOutModel>(searchModel);
                }

                //取得表格翻页对象
                page = GetDataPage(searchModel);

                // The condition is copied after the buffer step, so restored values drive the
                // query.
                condition = CopyToModel<StockInOutInfo, StockOutModel>(searchModel);


                //调用Service查询
                string stockIOType = "4";

                var dataResult = new DateGridResult<StockInOutInfo>();
                // The stock I/O type goes as a third argument after the condition and page.
                dr = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.QueryStockIO.ToString(), condition, page, stockIOType);
                if (dr.Ex != null) throw dr.Ex;
                dataResult.Total = dr.Result.RecordCount;
                // The rows arrive as a JSON string and are deserialized for the grid.
                dataResult.Rows = JsonConvertHelper.GetDeserialize<List<StockInOutInfo>>(dr.Result.Result.ToString());
                return Content(dataResult.GetJsonSource());
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }

        /// <summary>
        /// A date range is accepted when both dates are given or only the begin date is given. An
        /// end date alone is rejected. With no dates, the range is accepted only if at least one of
        /// MATHU, MATERIALID, LINEID, CORPID, WERKSID or LIFNR_MAKE is filled in.
        /// </summary>
        private bool ValidateDate(StockInOutInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return true;
            }
            if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                if(!string.IsNullOrEmpty(condition.MATHU)||!string.IsNullOrEmpty(condition.MATERIALID)||!string.IsNullOrEmpty(condition.LINEID)||!string.IsNullOrEmpty(condition.CORPID)||!string.IsNullOrEmpty(condition.WERKSID)||!string.IsNullOrEmpty(condition.LIFNR_MAKE))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return false;
            }
            else
            {
                return true;
            }
           
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            StockOutModel searchModel = null;
            StockInOutInfo condition = null;
            DataTable dt = null;
            var serviceAgent = GetServiceAgent();
            // ids is read from Request.Params, which also takes it from the query string, not just
            // the posted form.
            string ids = Request.Params["ids"];
            try
            {
                //取页面参数
                searchModel = GetModel<StockOutModel>();
                // The export takes the posted values without the buffer, paging or the FirstInFlag
                // check.
                condition = CopyToModel<StockInOutInfo, StockOutModel>(searchModel);

                //调用Service查询
                string stockIOType = "4";
                dt = serviceAgent.InvokeServiceFunction<DataTable>(ReportService.QueryStockIOExport.ToString(), condition, stockIOType);
                if (!string.IsNullOrEmpty(ids))
                {
                    DataView dv = new DataView(dt);
                    string filterStr = "";
                    // Ids are colon-separated and each adds ID='id' or, with single quotes
                    // doubled. For example, "7:9" gives " ID='7' or ID='9' or", and the next step
                    // trims this to " ID='7' or ID='9' ".
                    string[] iddIs = ids.Split(':');
                    foreach (string id in iddIs)
                    {
                        filterStr = filterStr + " " + "ID" + "='" + id.Replace("'", "''") + "' or";
                    }
                    if (filterStr != "")
                    {
                        filterStr = filterStr.Remove(filterStr.Length - 2, 2);
                    }
                    dv.RowFilter = filterStr;
                    // Only the rows that match the filter are copied into the table that gets
                    // exported.
                    dt = dv.ToTable();
                }

                IEFileTool ieFileTool = new IEFileTool();
                return ieFileTool.GetExcelFileResult("StockOut",
                    "出库信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
