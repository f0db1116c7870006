/*
 * Serves the dynamic-information report pages and their data. MicQueryList renders the search page
 * with a default creation-date range and points its grid at GetList. GetList returns an empty grid
 * until the search form sets FirstInFlag, then saves or restores the conditions in the select
 * buffer and asks the report service for one page of rows. MicQueryDetailList turns the dictionary
 * ids in the query string into display codes and hands the same filters to GetDetailList, which
 * returns every matching row unpaged. ExportExcel and ExportStockDetail fetch DataTables from
 * export service functions and return them as .xls files.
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
    /// 动态查询
    /// </summary>
    public class MicQueryController : TELVENEX.Common.Web.Controllers.QController
    {
        //
        // GET: /MicQuery/
        /// <summary>
        /// 动态信息查询
        /// </summary>
        /// <param name="callBack">是否回调,为真则不进行查询</param>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult MicQueryList(bool? callBack)
        {
            MicQueryModel model = this.GetModel<MicQueryModel>();
            if (callBack == true)
            {
                // On a callback, the conditions last saved by GetList through SetSelectBuffer are
                // restored into the model before the page is rendered.
                this.TryGetSelectBuffer<MicQueryModel>(ref model);
            }
            ReportHelper reportHelper = new ReportHelper();
            // The default range comes from ReportHelper. Because this runs after the buffer
            // restore, any restored begin and end dates are always replaced by these defaults.
            QueryTimeRangeModel timeRange = reportHelper.GetQueryTimeRange(-2);
            model.CREATEDATEBEGIN = timeRange.BeginDate;
            model.CREATEDATEEND = timeRange.EndDate;
            // The grid shows a row-number column and loads its rows from GetList in this
            // controller.
            model.rownumbers = true;
            model.url = "/MicQuery/GetList";
            return View("MicQueryList", model);
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            #region get list

            List<MicQueryModel> Modellist = new List<MicQueryModel>();
            MicQueryModel serialnumber = null;
            DataPage page = null;

            ServiceAgent service = this.GetServiceAgent();
            MicQueryInfo Etity = null;
            DataResult<DataPage> ret = null;

            try
            {
                serialnumber = this.GetModel<MicQueryModel>();
                // The first grid load posts without FirstInFlag, so it gets a zero-total,
                // empty-row result and the report service is not called until a real query is
                // made.
                if (string.IsNullOrEmpty(serialnumber.FirstInFlag))
                {
                    DateGridResult<MicQueryInfo> resultf = new DateGridResult<MicQueryInfo>();
                    resultf.Total = 0;
                    resultf.Rows = new List<MicQueryInfo>();
                    return this.Content(resultf.GetJsonSource());
                }

                // A callback reuses the buffered conditions. A fresh query stores the posted ones,
                // so a later callback can return to this exact search.
                if (callBack == true)
                {
                    this.TryGetSelectBuffer<MicQueryModel>(ref serialnumber);
                }
                else
                {
                    this.SetSelectBuffer<MicQueryModel>(serialnumber);
                }
                // The page is built after the buffer step, so paging and sorting follow the
                // conditions actually used.
                page = this.GetDataPage(serialnumber);

                // Maps the view model onto the service entity by property, which is the shape
                // RP_MIC_QUERY_LIST takes together with the page.
                Etity = base.CopyToModel<MicQueryInfo, MicQueryModel>(serialnumber);
                DateGridResult<MicQueryInfo> result = new DateGridResult<MicQueryInfo>();
                ret = service.InvokeServiceFunction<DataResult<DataPage>>(ServicesAgent.ReportService.RP_MIC_QUERY_LIST.ToString(), new object[] { Etity, page });
                // The service reports failure through Ex instead of throwing, so it is rethrown
                // here rather than reading a result that may be missing.
                if (ret.Ex != null) throw ret.Ex;
                // Total is the record count across all pages, while Rows holds only this page. The
                // service returns the rows as a JSON string, which is deserialized before being
                // re-serialized for the grid.
                result.Total = ret.Result.RecordCount;
                result.Rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<MicQueryInfo>>(ret.Result.Result.ToString());
                return this.Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            #endregion
        }

        //验证日期是否输入
        private bool ValidateDate(MicQueryInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return true;
            }
            else if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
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
            else if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 动态详细信息查询
        /// </summary>
        /// <param name="callBack">是否回调,为真则不进行查询</param>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult MicQueryDetailList(bool? callBack)
        {
            ServiceAgent service = this.GetServiceAgent();
            // Every filter comes from the query string. A missing key yields null, which is then
            // passed on to the dictionary lookups.
            MicQueryDetailModel model = new MicQueryDetailModel
            {
                MATERIALID=Request.QueryString["MATERIALID"],
                MATHU=Request.QueryString["MATHU"],
                WERKSID=Request.QueryString["WERKSID"],
                LINEID=Request.QueryString["LINEID"],
                BINID=Request.QueryString["BINID"],
                CORPID=Request.QueryString["CORPID"],

                indate=Request.QueryString["indate"],
                enddate=Request.QueryString["enddate"],
                DYNAMICSTATUS=Request.QueryString["status"],
                STOCKINFOID=Request.QueryString["STOCKINFOID"]
            };

            //物料
            Material material = service.InvokeServiceFunction<Material>(DictService.Dict_Material_Get.ToString(), new object[] { new Material { MATERIALID = model.MATERIALID } });
            // Like the lookups below, an unknown id leaves the number empty.
            model.MATERIALNO = material?.MATERIALNO;

            //工厂
            Factory factory = service.InvokeServiceFunction<Factory>(DictService.Dict_Factory_Get.ToString(),
                                                                            new object[] { new Factory { WerksId = model.WERKSID } });
            // The factory, bin, warehouse and line lookups each follow the same pattern. A null
            // result leaves the matching code on the model unset.
            if (factory != null)
            {
                model.WERKSNO = factory.WerksNo;
            }

            //货位
            StorageBin storageBin = service.InvokeServiceFunction<StorageBin>(DictService.Dict_StorageBin_Get.ToString(),
                                                                            new object[] { new StorageBin { BINID = model.BINID } });
            if (storageBin != null)
            {
                model.BINNO = storageBin.BINNO;
            }
            //仓库
            Corp _corp = service.InvokeServiceFunction<Corp>(DictService.Dict_Corp_Get.ToString(),
                                                                           new object[] { new Corp { CORPID = model.CORPID } });
            if (_corp != null)
            {
                model.CORPCODE = _corp.CORPCODE;
            }

            //行
            Line _line = service.InvokeServiceFunction<Line>(DictService.Dict_Line_Get.ToString(),
                                                                            new object[] { new Line { LINEID = model.LINEID } });
            if (_line != null)
            {
                model.LINENO = _line.LINENO;
            }

            // This runs after the lookups, so a restored buffer can replace the model that was
            // just filled from the query string and dictionaries.
            if (callBack == true)
            {
                this.TryGetSelectBuffer<MicQueryDetailModel>(ref model);
            }

            // The URL is built from the raw query-string values, not from the model, so the detail
            // grid re-sends the original filters even after a buffer restore. The status key stays
            // "status" and GetDetailList maps it back to DYNAMICSTATUS.
            string url = "/MicQuery/GetDetailList?MATERIALID=" + Request.QueryString["MATERIALID"] +
                "&MATHU=" + Request.QueryString["MATHU"] +
                "&WERKSID=" + Request.QueryString["WERKSID"] +
                "&LINEID=" + Request.QueryString["LINEID"] +
                "&BINID=" + Request.QueryString["BINID"] +
                "&CORPID=" + Request.QueryString["CORPID"] +
                "&indate=" + Request.QueryString["indate"] +
                "&enddate=" + Request.QueryString["enddate"] +
                "&status=" + Request.QueryString["status"] +
                "&STOCKINFOID=" + Request.QueryString["STOCKINFOID"];
            model.url = url;
            // Paging is off because GetDetailList returns the whole list with no page and no
            // total.
            model.pagination = false;
            return this.View("MicQueryDetailList", model);
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetDetailList(bool? callBack)
        {

            #region get list

            List<MicQueryDetailModel> Modellist = new List<MicQueryDetailModel>();
            MicQueryDetailModel model = null;
            ServiceAgent service = this.GetServiceAgent();
            MicQueryDetailInfo Etity = null;
            List<MicQueryDetailInfo> ret = null;

            #endregion

            try
            {
                model = this.GetModel<MicQueryDetailModel>();
                // The values from the grid URL built by MicQueryDetailList overwrite whatever
                // GetModel bound from the posted form.
                model.MATERIALID = Request.QueryString["MATERIALID"];
                model.MATHU = Request.QueryString["MATHU"];
                model.WERKSID = Request.QueryString["WERKSID"];
                model.BINID = Request.QueryString["BINID"];
                model.CORPID = Request.QueryString["CORPID"];
                model.LINEID = Request.QueryString["LINEID"];
                model.indate = Request.QueryString["indate"];
                model.enddate = Request.QueryString["enddate"];
                model.DYNAMICSTATUS = Request.QueryString["status"];
                model.STOCKINFOID = Request.QueryString["STOCKINFOID"];

                // This comes after the query-string copy, so on a callback the buffered values win
                // over the URL.
                if (callBack == true)
                {
                    this.TryGetSelectBuffer<MicQueryDetailModel>(ref model);
                }
                else
                {
                    this.SetSelectBuffer<MicQueryDetailModel>(model);
                }

                Etity = base.CopyToModel<MicQueryDetailInfo, MicQueryDetailModel>(model);
                // No DataPage is passed, so the service returns every matching row in one list.
                ret = service.InvokeServiceFunction<List<MicQueryDetailInfo>>(ServicesAgent.ReportService.RP_MIC_QUERYDETAIL_LIST.ToString(), new object[] { Etity });

                DateGridResult<MicQueryDetailInfo> result = new DateGridResult<MicQueryDetailInfo>();
                // Total is never set here. The grid shows the list unpaged, as MicQueryDetailList
                // configures it.
                result.Rows = ret;
                return this.Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            MicQueryModel condition = null;
            MicQueryInfo Enitity = null;
            DataTable retDT = null;
            ServiceAgent service = this.GetServiceAgent();

            // Holds an optional colon-separated list of STOCKINFOID values that limits the export
            // to the selected rows.
            string ids = this.Request.Params["ids"];

            try
            {
                condition = this.GetModel<MicQueryModel>();
                Enitity = base.CopyToModel<MicQueryInfo, MicQueryModel>(condition);
                // The export uses the same posted conditions as GetList, but without paging, so it
                // returns all matching rows.
                retDT = service.InvokeServiceFunction<DataTable>(ServicesAgent.ReportService.RP_MIC_QUERY_EXPORT.ToString(),
                    new object[] { Enitity });

                if (ids != "")
                {
                    // Filters the full export table in memory down to the selected ids.
                    DataView view = new DataView(retDT);
                    string rowfilter = "";
                    string[] idarr = ids.Split(":".ToCharArray());
                    foreach (string s in idarr)
                    {
                        // Single quotes are doubled so each id stays inside its DataView string
                        // literal. For example, ids "A:B" builds " STOCKINFOID='A' or
                        // STOCKINFOID='B' or".
                        rowfilter = rowfilter + " STOCKINFOID='" + s.Replace("'", "''") + "' or";
                    }
                    if (rowfilter != "")
                    {
                        // Drops the trailing "or". In the example this leaves " STOCKINFOID='A' or
                        // STOCKINFOID='B' ".
                        rowfilter = rowfilter.Remove(rowfilter.Length - 2, 2);
                    }
                    view.RowFilter = rowfilter;
                    // ToTable copies only the rows that pass the filter, and that copy is what
                    // gets exported.
                    retDT = view.ToTable();
                }

                IEFileTool result = new IEFileTool();
                // The download name is "动态信息" followed by today's date in yyyy-MM-dd form and the
                // .xls extension.
                return result.GetExcelFileResult("MicQuery", "动态信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", retDT);
            }
            catch (Exception Ex) { throw Ex; }
        }

        /// <summary>
        /// 导出动态信息到excel
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        [HttpPost]
        public ActionResult ExportStockDetail()
        {
            MicQueryDetailModel condition = null;
            MicQueryDetailInfo Enitity = null;
            DataTable retDT = null;
            ServiceAgent service = this.GetServiceAgent();

            try
            {
                condition = this.GetModel<MicQueryDetailModel>();
                Enitity = base.CopyToModel<MicQueryDetailInfo, MicQueryDetailModel>(condition);
                // The service entity's indate and enddate are taken from the form's
                // CREATEDATEBEGIN and CREATEDATEEND, overriding whatever the copy set.
                // GetDetailList reads these from the query string instead.
                Enitity.indate = condition.CREATEDATEBEGIN;
                Enitity.enddate = condition.CREATEDATEEND;

                // Unlike ExportExcel, there is no id selection here, so every row the service
                // returns is exported.
                retDT = service.InvokeServiceFunction<DataTable>(ServicesAgent.ReportService.RP_MIC_QUERYDETAIL_EXPORT.ToString(),
                    new object[] { Enitity });
                IEFileTool result = new IEFileTool();
                return result.GetExcelFileResult("MicQueryDetailList", "动态明细信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", retDT);
            }
            catch (Exception Ex) { throw Ex; }
        }

    }
}
