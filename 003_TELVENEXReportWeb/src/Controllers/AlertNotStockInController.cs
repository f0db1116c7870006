/*
 * Serves the not-stocked-in alert page. NotStockInList renders the search view and points its grid
 * at GetList. GetList and ExportExcel each copy the posted NotStockInModel into a NotStockInInfo
 * and pass it to a business service through the service agent. NotStockInList and GetList share
 * the saved search through the select buffer: a normal GetList request stores the posted criteria,
 * and any request with callBack true reads them back, so the page and grid can be reopened with
 * the last search. ExportExcel ignores that buffer and exports whatever criteria were posted.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Web.Models.Alert;
using TELVENEX.Report.Entity.Alert;
using TELVENEX.Report.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 入库超时报警控制器
    /// </summary>
    public class AlertNotStockInController : QController
    {        
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult NotStockInList(bool? callBack)
        {
            NotStockInModel aModel = new NotStockInModel();


            if (callBack != null && callBack.Value)
            {
                // Only on a callback is the fresh model replaced with the last saved search;
                // otherwise the view starts from an empty model.
                TryGetSelectBuffer<NotStockInModel>(ref aModel);
            }

            // Checked after the restore, so a saved empty value still falls back to "24" while a
            // saved non-empty value is kept.
            if (string.IsNullOrEmpty(aModel.ALERTHOUR))
            {
                aModel.ALERTHOUR = "24";
            }


            aModel.rownumbers = false;
            aModel.checkbox = false;
            aModel.ImmediateSearch = false;
            // Routes the grid's data requests to GetList in this controller.
            aModel.url = "/AlertNotStockIn/GetList";
            return View("NotStockInList", aModel);
        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<NotStockInModel> listInfo = new List<NotStockInModel>();
            NotStockInModel model = null;
            DataPage page = null;
            ServiceAgent ag = GetServiceAgent();
            NotStockInInfo dataInfo = null;
            DataResult<DataPage> dataList = null;
            try
            {
                model = GetModel<NotStockInModel>();

                // A callback reuses the criteria stored by an earlier GetList; any other request
                // overwrites the stored criteria with the posted ones, and a later callback will
                // see those.
                if (callBack != null && callBack.Value)
                {
                    TryGetSelectBuffer<NotStockInModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<NotStockInModel>(model);
                }
                page = GetDataPage(model);

                dataInfo = CopyToModel<NotStockInInfo, NotStockInModel>(model);

                // The criteria and the page go to the service together, and one DataResult comes
                // back; a service-side failure arrives in Ex instead of being thrown, hence the
                // check below.
                dataList = ag.InvokeServiceFunction<DataResult<DataPage>>(BusService.NotStockInService_GetList.ToString(), new object[] { dataInfo,page });
                if (dataList.Ex != null)
                    throw dataList.Ex;

                DateGridResult<NotStockInInfo> result = new DateGridResult<NotStockInInfo>();
                result.Total = dataList.Result.RecordCount;
                // Result holds the page's rows as JSON text, so it is deserialized back into
                // NotStockInInfo objects; Total comes from RecordCount, not from the length of
                // Rows.
                result.Rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<NotStockInInfo>>((dataList.Result.Result).ToString());

                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        [HandleError]
        public ActionResult ExportExcel()
        {
            NotStockInModel model = null;
            NotStockInInfo dataInfo = null;
            System.Data.DataTable dt = null;
            ServiceAgent sa = GetServiceAgent();
            try
            {
                model = GetModel<NotStockInModel>();


                dataInfo = CopyToModel<NotStockInInfo, NotStockInModel>(model);

                // Only the criteria are passed, with no DataPage, unlike GetList; the returned
                // table is sent as an .xls download with a fixed file name.
                dt = sa.InvokeServiceFunction<System.Data.DataTable>(BusService.NotStockInService_Export.ToString(), new object[] { dataInfo });
                QMFrameWork.WebUI.Util.IEFileTool pub = new QMFrameWork.WebUI.Util.IEFileTool();
                return pub.GetExcelFileResult("NotStockIn", "未入库超时报警.xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
