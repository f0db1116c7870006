/*
 * Serves the parts low and high stock alert report. Index renders the page and List builds the
 * grid model that points the grid at GetList. GetList returns one page of rows as JSON from the
 * report service, and ExportExcel returns the matching rows as an Excel file. List and GetList
 * share the saved query conditions through SetSelectBuffer and TryGetSelectBuffer, so a callBack
 * request restores the last query.
 */
using TELVENEX.Report.Web.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Entity;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.Menu;
using TELVENEX.Entity;
namespace TELVENEX.Report.Web.Controllers
{
    public class ReportMatLowUppController : QController
    {
        //
        // GET: /ReportMatLowUpp/
        public ActionResult Index()
        {
            return View();
        }
        /// <summary>
        /// 列表部分视图
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult List(bool? callBack)
        {
            MatLowerUpperModel qmodel = new MatLowerUpperModel();
            // A null callBack counts as false; when true, the saved query conditions replace the
            // fresh model so the grid reopens with the earlier filters.
            if (callBack??false)
            {
                TryGetSelectBuffer<MatLowerUpperModel>(ref qmodel);
            }
            qmodel.rownumbers = false;
            // The grid loads its data from this URL, so paging and queries go through GetList.
            qmodel.url = "/ReportMatLowUpp/GetList";
            return View("List", qmodel);
        }
        /// <summary>
        /// 下一页，上一页，下拉改变页
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            MatLowerUpperModel qmodel = null;
            try
            {
                qmodel = GetModel<MatLowerUpperModel>();

                DateGridResult<MatLowUppInfo> result;
                // An empty FirstInFlag returns an empty grid with Total 0 without calling the
                // service, so the first load shows no rows until a query sets the flag.
                if (string.IsNullOrEmpty(qmodel.FirstInFlag))
                {
                    result = new DateGridResult<MatLowUppInfo>();
                    result.Total = 0;
                    result.Rows = new List<MatLowUppInfo>();
                    return Content(result.GetJsonSource());
                }

                // On callBack the posted conditions are replaced by the saved ones; otherwise the
                // posted conditions are saved for a later callBack.
                if (callBack??false)
                {
                    TryGetSelectBuffer<MatLowerUpperModel>(ref qmodel);
                }
                else
                {
                    SetSelectBuffer(qmodel);
                }

                DataPage page = GetDataPage(qmodel);
                DataResult<DataPage> dataResult = null;
                MatLowUppInfo entity = CopyToModel<MatLowUppInfo, MatLowerUpperModel>(qmodel);
                ServiceAgent serviceAgent = GetServiceAgent();

                // The arguments are passed as the query entity followed by the page, in that
                // order.
                dataResult = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.GetMatLowUpp.ToString(), new object[] { entity, page });

                // The service reports failure through Ex instead of throwing, so it is rethrown
                // here for HandleException.
                if (dataResult.Ex != null)
                    throw dataResult.Ex;

                result = new DateGridResult<MatLowUppInfo>();
                // RecordCount is the total across all pages, not the number of rows in this page.
                result.Total = dataResult.Result.RecordCount;
                // The page rows arrive as JSON text and are deserialized into entities.
                result.Rows = JsonConvertHelper.GetDeserialize<List<MatLowUppInfo>>(dataResult.Result.Result.ToString());
                return Content(result.GetJsonSource());
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

       /// <summary>
        /// 导出零件高低储报警信息
       /// </summary>
       /// <returns></returns>
       [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            string selectKey = Request.Form["selectKey"];
            MatLowerUpperModel qmodel = null;
            MatLowUppInfo queryEntity = null;
            DataTable dt = null;
             ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                qmodel = GetModel<MatLowerUpperModel>();
                queryEntity = CopyToModel<MatLowUppInfo, MatLowerUpperModel>(qmodel);
                // The trimmed selectKey from the form is set as MATLUID on the query entity.
                queryEntity.MATLUID = selectKey.Trim();
                dt = serviceAgent.InvokeServiceFunction<DataTable>(ReportService.getOutExcelMatLowUpp.ToString(), new object[] { queryEntity });
                IEFileTool excelExport = new IEFileTool();
                // The file name appends the current date formatted yyyy-MM-dd before the .xls
                // extension.
                return excelExport.GetExcelFileResult("ReportMatLowerUpper", "零件高低储报警信息" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

    }
}
