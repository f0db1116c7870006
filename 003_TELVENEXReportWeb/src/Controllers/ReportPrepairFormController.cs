/*
 * Serves a report page of prepared-form records with a searchable grid and an Excel export.
 * ReportPrepairForm renders the view with today as both date bounds and points the grid at
 * GetList. GetList reads the posted filter and returns an empty grid when every filter field is
 * blank. Otherwise it saves or restores the filter in the select buffer, calls the
 * BD_ReportPrepairForm_Search service with paging, and returns the rows as grid JSON. ExportExcel
 * sends the same filter to the export service and can narrow the result to the REQUESTID values
 * posted in ids before returning an .xls file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Web.Models;
using TELVENEX.Report.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Util;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 发布看板报表
    /// </summary>
    public class ReportPrepairFormController : QController
    {
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 显示发布看板
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult ReportPrepairForm(Boolean? callBack)
        {
            ReportPrepairFormModel myModel = new ReportPrepairFormModel();
            // On a call-back, earlier buffered filter values are restored first, but the two lines
            // after this still overwrite both date bounds with today.
            if (callBack == true)
                this.TryGetSelectBuffer(ref myModel);
            // Both bounds use today's date as yyyy-MM-dd, so a fresh page searches a single day.
            myModel.REQUIREDATEBEGIN = DateTime.Now.ToString("yyyy-MM-dd");
            myModel.REQUIREDATEEND = DateTime.Now.ToString("yyyy-MM-dd");
            myModel.rownumbers = false;
            // The view's grid loads its rows from GetList below.
            myModel.url = "/ReportPrepairForm/GetList";
            return View("ReportPrepairForm", myModel);
        }

        /// <summary>
        /// 得到发布看板列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(Boolean? callBack)
        {
            ReportPrepairFormModel myModel = null;
            DataResult<DataPage> retult = null;
            DataPage myPage = null;
            ServiceAgent service = GetServiceAgent();
            ReportPrepairForm prepairForm = null;
            try
            {
                myModel = GetModel<ReportPrepairFormModel>();
                // When all filter fields are empty, no search is sent and an empty grid with Total
                // 0 is returned.
                if (string.IsNullOrEmpty(myModel.CORPID) 
                    && string.IsNullOrEmpty(myModel.WERKSID)    
                    && string.IsNullOrEmpty(myModel.MATERIALID) 
                    && string.IsNullOrEmpty(myModel.SENDPLACEID) 
                    && string.IsNullOrEmpty(myModel.REQUIREDATEBEGIN) 
                    && string.IsNullOrEmpty(myModel.REQUIREDATEEND)
                    )
                {
                    DateGridResult<ReportPrepairForm> gridResult1
                           = new DateGridResult<ReportPrepairForm>();
                    gridResult1.Total = 0;
                    gridResult1.Rows = new List<ReportPrepairForm>();
                    return Content(gridResult1.GetJsonSource());
                }
                // A call-back replaces the posted filter with the buffered one, while a fresh
                // search saves the posted filter so a later call-back can restore it.
                if (callBack == true)
                    TryGetSelectBuffer<ReportPrepairFormModel>(ref myModel);
                else
                    SetSelectBuffer(myModel);
                // Paging details are taken from the model before it is copied into the entity sent
                // to the service.
                myPage = this.GetDataPage(myModel);
                prepairForm = CopyToModel<ReportPrepairForm, ReportPrepairFormModel>(myModel);
                retult = service.InvokeServiceFunction<DataResult<DataPage>>(
                                                                BusService.BD_ReportPrepairForm_Search.ToString(),
                                                                prepairForm, myPage);
                // The service reports failures in Ex instead of throwing them, so the error is
                // rethrown here to reach the HandleException handling.
                if (retult.Ex != null)
                    throw retult.Ex;
                DateGridResult<ReportPrepairForm> gridResult
                       = new DateGridResult<ReportPrepairForm>();
                gridResult.Total = retult.Result.RecordCount;
                // Result.Result is read as JSON text and turned into the row list, while
                // RecordCount supplies the total across all pages.
                gridResult.Rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<ReportPrepairForm>>(retult.Result.Result.ToString());
                return Content(gridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            ReportPrepairFormModel myModel = null;
            ReportPrepairForm item = null;
            DataTable dt = null;
            ServiceAgent service = GetServiceAgent();
            // ids holds REQUESTID values separated by colons, e.g. "A1:B2".
            string ids = Request.Params["ids"];
            try
            {
                myModel = GetModel<ReportPrepairFormModel>();
                item = CopyToModel<ReportPrepairForm, ReportPrepairFormModel>(myModel);
                // The export call passes no paging details, so dt can hold every row that matches
                // the filter.
                dt = service.InvokeServiceFunction<DataTable>(
                                                                BusService.BD_ReportPrepairForm_Export.ToString(),
                                                                 item);
                if (!string.IsNullOrEmpty(ids))
                {
                    DataView dv = new DataView(dt);
                    string rowFilter = "";
                    string[] idsArr = ids.Split(':');
                    foreach (string s in idsArr)
                    {
                        // Each id becomes an equality test with single quotes doubled for the
                        // DataView expression, so "A1:B2" builds " REQUESTID='A1' or
                        // REQUESTID='B2' or".
                        rowFilter += " REQUESTID='" + s.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        // Removes the trailing "or" so the filter expression is valid.
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    dv.RowFilter = rowFilter;
                    // ToTable copies only the filtered rows into a new table for export.
                    dt = dv.ToTable();
                }
                IEFileTool iEFileTool = new IEFileTool();              
                // Today's date is appended to the file name, and "PrepairFormInfo" is passed as
                // the first argument.
                return iEFileTool.GetExcelFileResult("PrepairFormInfo", "自制件看板信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
