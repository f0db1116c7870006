/*
 * Serves the stock-in report page, its grid data and an Excel export. StockInList renders the
 * search page with a default creation-date range and binds the grid to GetList. GetList skips the
 * service until FirstInFlag is set, then saves or restores conditions in the select buffer, builds
 * the page and calls RP_STOCKIN_LIST. ExportExcel calls RP_STOCKIN_EXPORT with the same fixed "3"
 * argument and can narrow the table to selected STOCKINFOID values.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;


using TELVENEX.ServicesAgent;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Entity.Query;
using TELVENEX.Report.Web.Models;
using TELVENEX.Report.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using QMFrameWork.Data.Attributes.Descriptor;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;


namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 入库信息查询
    /// </summary>
    public class ReportStockInController : TELVENEX.Common.Web.Controllers.QController
    {
        //
        // GET: /ReportStockIn/
        /// <summary>
        /// 入库信息查询
        /// </summary>
        /// <param name="callBack">是否回调,为真则不进行查询</param>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult StockInList(bool? callBack)
        {
            StockInModel model = this.GetModel<StockInModel>();
            if (callBack == true)
            {
                // On a callback, the conditions saved by an earlier GetList are restored before
                // rendering.
                this.TryGetSelectBuffer<StockInModel>(ref model);
            }
            ReportHelper reportHelper = new ReportHelper();
            // Runs after the restore, so any buffered begin and end dates are always replaced by
            // the ReportHelper defaults.
            QueryTimeRangeModel timeRange = reportHelper.GetQueryTimeRange(-2);
            model.CREATEDATEBEGIN = timeRange.BeginDate;
            model.CREATEDATEEND = timeRange.EndDate;
            model.rownumbers = true;
            model.url = "/ReportStockIn/GetList";
            return View("StockInList", model);
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            #region get list

            List<StockInModel> Modellist = new List<StockInModel>();
            StockInModel serialnumber = null;
            DataPage page = null;

            ServiceAgent service = this.GetServiceAgent();
            StockInOutInfo Etity = null;
            DataResult<DataPage> ret = null;

            try
            {
                serialnumber = this.GetModel<StockInModel>();

                //不是点击“查询”按钮引发的动作，不进行查询动作
                if (string.IsNullOrEmpty(serialnumber.FirstInFlag))
                {
                    DateGridResult<StockInOutInfo> resultf = new DateGridResult<StockInOutInfo>();
                    resultf.Total = 0;
                    resultf.Rows = new List<StockInOutInfo>();
                    return this.Content(resultf.GetJsonSource());
                }

                // A fresh query saves the posted conditions. A callback restores them, so
                // returning to the list repeats the last search.
                if (callBack == true)
                {
                    this.TryGetSelectBuffer<StockInModel>(ref serialnumber);
                }
                else
                {
                    this.SetSelectBuffer<StockInModel>(serialnumber);
                }
                // The page is taken from the model after the buffer step, so paging follows the
                // conditions actually used.
                page = this.GetDataPage(serialnumber);

                Etity = base.CopyToModel<StockInOutInfo, StockInModel>(serialnumber);
                // The fixed string "3" is passed as the third service argument. ExportExcel sends
                // the same value, so the list and the export query alike.
                string inorout = "3";
                DateGridResult<StockInOutInfo> result = new DateGridResult<StockInOutInfo>();
                ret = service.InvokeServiceFunction<DataResult<DataPage>>(ServicesAgent.ReportService.RP_STOCKIN_LIST.ToString(), new object[] { Etity, page, inorout});
                // The service returns failure in Ex rather than throwing, so it is rethrown before
                // Result is read.
                if (ret.Ex != null) throw ret.Ex;
                result.Total = ret.Result.RecordCount;
                // Total counts all matching records, while Rows holds this page, deserialized from
                // the JSON string the service returns.
                result.Rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<StockInOutInfo>>(ret.Result.Result.ToString());
                return this.Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            #endregion
        }

        //验证日期是否输入
        private bool ValidateDate(StockInOutInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID) || !string.IsNullOrEmpty(condition.LINEID) 
                    || !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.LIFNR_MAKE))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        [HttpPost]
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult ExportExcel()
        {
            StockInModel condition = null;
            StockInOutInfo Enitity = null;
            DataTable retDT = null;
            ServiceAgent service = this.GetServiceAgent();

            string ids = this.Request.Params["ids"];

            try
            {
                condition = this.GetModel<StockInModel>();
                Enitity = base.CopyToModel<StockInOutInfo, StockInModel>(condition);

                string inorout = "3";
                retDT = service.InvokeServiceFunction<DataTable>(ServicesAgent.ReportService.RP_STOCKIN_EXPORT.ToString(),
                    new object[] { Enitity ,inorout});

                // A null or empty ids value skips filtering, so every row from the service is
                // exported.
                if (!string.IsNullOrEmpty(ids))
                {
                    DataView view = new DataView(retDT);
                    string rowfilter = "";
                    string[] idarr = ids.Split(":".ToCharArray());
                    foreach (string s in idarr)
                    {
                        // Quotes are doubled for the DataView filter. For example, ids "X:Y"
                        // builds " STOCKINFOID='X' or STOCKINFOID='Y' or", and the trailing "or"
                        // is removed below.
                        rowfilter = rowfilter + " STOCKINFOID='" + s.Replace("'", "''") + "' or";
                    }
                    if (rowfilter != "")
                    {
                        rowfilter = rowfilter.Remove(rowfilter.Length - 2, 2);
                    }
                    view.RowFilter = rowfilter;
                    // The filtered copy, not the full service table, becomes the exported sheet.
                    retDT = view.ToTable();
                }

                IEFileTool result = new IEFileTool();
                // The file is named "入库信息" followed by today's date as yyyy-MM-dd and the .xls
                // extension.
                return result.GetExcelFileResult("StockIn", "入库信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", retDT);
            }
            catch (Exception Ex) { throw Ex; }
        }

    }
}
