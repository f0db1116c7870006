/*
 * Serves the goods-box report pages and the JSON rows for their grids. ReportGoodboxList and
 * ReportGoodboxDetailList render views whose grid url points at GetList and GetDetailList. Those
 * data actions read the request into a model, save it to or restore it from the select buffer
 * depending on callBack, and pass it to the report service through the service agent. GetList is
 * paged and returns an empty grid until FirstInFlag is set; the detail list is keyed on GOODBOXNO
 * from the query string and is not paged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Report.Entity;
using QMFrameWork.Data;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Extensions;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Web.Models;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
  /// <summary>
  /// Controller for the goods-box summary report and its per-box detail report.
  /// </summary>
  public class ReportGoodboxController : QController
  {
        /// <summary>
        //页面加载
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult ReportGoodboxList(bool? callBack)
        {
            //界面显示列表
            RepGoodBoxModel model = GetModel<RepGoodBoxModel>();
            // A null callBack converts to false, so the saved conditions are restored only when
            // callBack is true.
            if (Convert.ToBoolean(callBack))
            {
                TryGetSelectBuffer<RepGoodBoxModel>(ref model);
            }

            //配置Grid参数
            model.rownumbers = true;
            // The grid loads its rows from GetList, one row per selection.
            model.url = "/ReportGoodbox/GetList";
            model.singleSelect = true;
            model.checkbox = false;

            return View("ReportGoodboxList", model);
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            //界面显示列表
            List<RepGoodBoxModel> lstModel = new List<RepGoodBoxModel>();
            RepGoodBoxModel model = null;
            DataPage dataPage = null;
            var sa = GetServiceAgent();
            RepGoodBoxInfo info = null;
            DataResult<DataPage> dataTable = null;
            try
            {
                model = GetModel<RepGoodBoxModel>();

                // An empty FirstInFlag makes the action return a zero-row grid without calling the
                // service.
                if (string.IsNullOrEmpty(model.FirstInFlag))
                {
                    var emptyGrid = new DateGridResult<RepGoodBoxInfo>();
                    emptyGrid.Total = 0;
                    emptyGrid.Rows = new List<RepGoodBoxInfo>();
                    return Content(emptyGrid.GetJsonSource());
                }

                // When callBack is true the buffered conditions replace the posted ones; otherwise
                // the posted conditions are saved so a later callBack request can restore them.
                if (Convert.ToBoolean(callBack))
                {
                    TryGetSelectBuffer<RepGoodBoxModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<RepGoodBoxModel>(model);
                }

                // Paging for the query is built from the model, which carries the grid's paging
                // values.
                dataPage = GetDataPage(model);

                info = CopyToModel<RepGoodBoxInfo,RepGoodBoxModel>(model);

                DateGridResult<RepGoodBoxInfo> grid = new DateGridResult<RepGoodBoxInfo>();

                // The service is called by name; it reports failure through Ex rather than
                // throwing, so Ex is rethrown here.
                dataTable = sa.InvokeServiceFunction<DataResult<DataPage>>(ReportService.GetRepGoodboxList.ToString(), new object[] { info, dataPage });
                if (dataTable.Ex != null)
                    throw (dataTable.Ex);

                // Total is the service's full record count, not the page size; the page's rows
                // come back as a JSON string and are deserialized.
                grid.Total = dataTable.Result.RecordCount;
                grid.Rows = JsonConvertHelper.GetDeserialize<List<RepGoodBoxInfo>>(dataTable.Result.Result.ToString());

                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        [ValidateInput(false)]
        public ActionResult ReportGoodboxDetailList(bool? callBack)
        {
            //界面显示列表
            var sa = GetServiceAgent();

            RepGoodBoxDetailModel model = new RepGoodBoxDetailModel();
            // The detail page is scoped to one goods box, whose number comes from the query
            // string.
            model.GOODBOXNO = Request.QueryString["GOODBOXNO"];
            if (Convert.ToBoolean(callBack))
            {
                TryGetSelectBuffer<RepGoodBoxDetailModel>(ref model);
            }

            //配置Grid参数
            string url = "/ReportGoodbox/GetDetailList?GOODBOXNO="+HttpUtility.UrlEncode(Request.QueryString["GOODBOXNO"]);
            // The box number is passed on in the grid url so GetDetailList can read it.
            model.url = url;
            // Paging is off because GetDetailList returns every row of the box with no total.
            model.pagination = false;

            return View("ReportGoodboxDetailList", model);
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetDetailList(bool? callBack)
        {
            //界面显示列表
            List<RepGoodBoxDetailModel> lstModel = new List<RepGoodBoxDetailModel>();
            RepGoodBoxDetailModel model = null;
            var sa = GetServiceAgent();
            RepGoodBoxDetailInfo info = null;

            try
            {
                model = GetModel<RepGoodBoxDetailModel>();
                // The query-string box number overrides the posted one, though a callBack restore
                // can still replace it.
                model.GOODBOXNO = Request.QueryString["GOODBOXNO"];

                if (Convert.ToBoolean(callBack))
                {
                    TryGetSelectBuffer<RepGoodBoxDetailModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<RepGoodBoxDetailModel>(model);
                }

                info = CopyToModel<RepGoodBoxDetailInfo, RepGoodBoxDetailModel>(model);

                // The service returns the row list directly, so no record count or Ex check
                // applies.
                List<RepGoodBoxDetailInfo> dataTable = sa.InvokeServiceFunction<List<RepGoodBoxDetailInfo>>(ReportService.GetRepGoodboxDetailList.ToString(), new object[] { info });

                DateGridResult<RepGoodBoxDetailInfo> grid = new DateGridResult<RepGoodBoxDetailInfo>();
                grid.Rows = dataTable;
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
  }
}
