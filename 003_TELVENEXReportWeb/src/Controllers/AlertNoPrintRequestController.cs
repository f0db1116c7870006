/*
 * Backs the alert page for stock-up orders that have not been printed. NoPrintRequestList builds
 * the grid settings and view, and the grid then calls GetList, which stores or restores the search
 * in the select buffer, sends it to the NoPrintRequest_GetList service with paging, and returns
 * the rows as grid JSON. ExportExcel sends the request values to the export service and returns
 * the whole result as an .xls file. RefDataGrid runs the same paged query as GetList on a bound
 * model and does not use the buffer.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Common.Exceptions;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Web.Models;
using TELVENEX.Report.Entity;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;
using TELVENEX.Report.Entity.Alert;
using TELVENEX.Report.Web.Models.Alert;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 备货单未打印 报警
    /// </summary>
    public class AlertNoPrintRequestController : QController
    {
        #region 未打印备货单
        /// <summary>
        /// 未打印备货单
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult NoPrintRequestList(bool? callBack)
        {
            NoPrintRequestModel dgModel = new NoPrintRequestModel();
            // The buffer is restored only when callBack is true; false or an absent value keeps
            // the fresh model.
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer<NoPrintRequestModel>(ref dgModel);
            }
            if (string.IsNullOrEmpty(dgModel.ALERTMIN))
            {
                // When neither the buffer nor the model gives ALERTMIN, the search starts from
                // "6".
                dgModel.ALERTMIN = "6";
            }
            dgModel.rownumbers = false;
            dgModel.checkbox = false;
            dgModel.singleSelect = false;
            //第1次查询没有查询条件
            dgModel.ImmediateSearch = false;
            // The grid loads its rows from GetList at this address.
            dgModel.url = "/AlertNoPrintRequest/GetList";
            return View("NoPrintRequestList", dgModel);
        }

        /// <summary>
        /// 未打印备货单
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {

            List<NoPrintRequestModel> searchModelList = new List<NoPrintRequestModel>();
            NoPrintRequestModel searchModel = null;
            DataPage page = null;
            var serviceAgent = GetServiceAgent();
            //先转换成CodeItem查询对象
            NoPrintRequestInfo condition = null;
            DataResult<DataPage> dr = null;
            try
            {
                //取页面参数
                searchModel = GetModel<NoPrintRequestModel>();
                // Unlike the other controllers, any value of callBack, even false, restores the
                // buffer. Only a request with no callBack stores the current values.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<NoPrintRequestModel>(ref searchModel);
                }
                else
                {
                    SetSelectBuffer<NoPrintRequestModel>(searchModel);
                }

                //取得表格翻页对象
                page = GetDataPage(searchModel);
                // The condition is copied after the buffer step, so restored values are the ones
                // the service receives.
                condition = CopyToModel<NoPrintRequestInfo, NoPrintRequestModel>(searchModel);

                //调用Service查询
                dr = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(((BusService)(BusService.NoPrintRequest_GetList)).ToString(), condition, page);
                // An error reported by the service is rethrown here, so it is never sent back as
                // an empty grid.
                if (dr.Ex != null) throw dr.Ex;
                DateGridResult<NoPrintRequestInfo> dataResult = new DateGridResult<NoPrintRequestInfo>();
                dataResult.Total = dr.Result.RecordCount;
                // The service returns the page's rows as a JSON string, which is turned back into
                // typed rows for the grid.
                dataResult.Rows = JsonConvertHelper.GetDeserialize<List<NoPrintRequestInfo>>((dr.Result.Result.ToString()));

                return Content(dataResult.GetJsonSource());
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }

        /// <summary>
        /// Excel形式出力code
        /// </summary>
        /// <returns></returns>
        [HandleError]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            NoPrintRequestModel searchModel = null;
            NoPrintRequestInfo condition = null;
            DataTable dt = null;
            var serviceAgent = GetServiceAgent();
            try
            {
                //取页面参数
                searchModel = GetModel<NoPrintRequestModel>();
                // The export uses only the values posted with this request. It skips the buffer
                // and paging, so it returns every matching row, not just the page on screen.
                condition = CopyToModel<NoPrintRequestInfo, NoPrintRequestModel>(searchModel);
                //调用Service查询
                dt = serviceAgent.InvokeServiceFunction<DataTable>(((BusService)(BusService.NoPrintRequest_GetExportData)).ToString(), condition);
                IEFileTool ieFileTool = new IEFileTool();
                // The DataTable goes to IEFileTool with the key "NoPrintRequest" and a fixed file
                // name, so repeated exports get the same name.
                return ieFileTool.GetExcelFileResult("NoPrintRequest",
                    "备货单未打印报警.xls", dt);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The model comes straight from request binding, so no buffer is read or written. Paging
        /// and the query follow only what the caller sent.
        /// </summary>
        public ActionResult RefDataGrid(NoPrintRequestModel model)
        {
            NoPrintRequestModel searchModel = model;
            DataResult<DataPage> dr = null;
            DataPage page = null;
            var serviceAgent = GetServiceAgent();
            //先转换成CodeItem查询对象
            NoPrintRequestInfo condition = null;
            try
            {
                //取得表格翻页对象
                page = GetDataPage(searchModel);
                condition = CopyToModel<NoPrintRequestInfo, NoPrintRequestModel>(searchModel);

                //调用Service查询
                dr = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(((BusService)(BusService.NoPrintRequest_GetList)).ToString(), condition, page);
                if (dr.Ex != null) throw dr.Ex;
                DateGridResult<NoPrintRequestInfo> dataResult = new DateGridResult<NoPrintRequestInfo>();
                dataResult.Total = dr.Result.RecordCount;
                dataResult.Rows = JsonConvertHelper.GetDeserialize<List<NoPrintRequestInfo>>((dr.Result.Result.ToString()));
                return Content(dataResult.GetJsonSource());
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }


        #endregion
    }
}
