/*
 * Serves the NotCpack alert report. NotCpackList returns the page view with a grid model whose url
 * points at GetList. GetList sends the search criteria and paging info to a remote service and
 * returns the rows as JSON. ExportExcel sends the criteria to a separate export service and
 * returns an .xls download. GetList hands a normal request's criteria to SetSelectBuffer, and both
 * NotCpackList and GetList call TryGetSelectBuffer when callBack is true.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using TELVENEX.Report.Web.Models.Alert;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Entity.Alert;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.UIModel;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;
using TELVENEX.Entity;
namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// All three actions rely on QController helpers: GetModel, GetDataPage, CopyToModel,
    /// GetServiceAgent and the select-buffer methods.
    /// </summary>
    public class AlertNotCpackController : QController
    {
        /// <summary>
        /// 转换包装超时报警列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult NotCpackList(bool? callBack)
        {
            NotCpackModel model = new NotCpackModel();
            // Only an explicit true restores the buffer; null and false both start from a new
            // model.
            if (callBack == true)
            {
                base.TryGetSelectBuffer(ref model);
            }
            // ALERTHOUR falls back to "24" when null or empty, including after a restore that left
            // it empty.
            if (string.IsNullOrEmpty(model.ALERTHOUR))
            {
                model.ALERTHOUR = "24";
            }
            // Grid settings are assigned after the restore, so they override whatever the buffered
            // model carried.
            model.rownumbers = false;
            model.checkbox = false;
            model.singleSelect = false;
            model.ImmediateSearch = false;
            model.url = "/AlertNotCpack/GetList";
            return View("NotCpackList", model);
        }
        /// <summary>
        /// 获取转换包装超时报警列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<NotCpackModel> source = new List<NotCpackModel>();
            NotCpackModel search = null;
            DataPage page = null;
            ServiceAgent agent = base.GetServiceAgent();
            NotCpackInfo _search = null;
            DataResult<DataPage> result = null;
            try
            {
                search = base.GetModel<NotCpackModel>();
                // On a callback the buffered criteria are loaded into search; otherwise the
                // freshly bound criteria go to SetSelectBuffer.
                if (callBack == true)
                {
                    base.TryGetSelectBuffer(ref search);
                }
                else
                {
                    base.SetSelectBuffer(search);
                }
                page = base.GetDataPage(search);
                _search = base.CopyToModel<NotCpackInfo, NotCpackModel>(search);
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.Dll_NotCpackService.ToString(), new object[] { _search, page });
                // A service failure arrives in Ex rather than as a thrown exception, so it is
                // rethrown before Result is read.
                if (result.Ex != null)
                    throw result.Ex;
                var gridResult = new DateGridResult<NotCpackInfo>();
                gridResult.Total = result.Result.RecordCount;
                // Result.Result holds the rows in serialized form; it is turned into a string and
                // deserialized into NotCpackInfo items, while RecordCount gives the pager total.
                gridResult.Rows = result.Result.Result.ToString().GetDeserialize<List<NotCpackInfo>>();
                return Content(gridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        /// <returns></returns>
        [HandleError]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            NotCpackModel search = null;
            NotCpackInfo _search = null;
            DataTable ds = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                // Unlike GetList, export reads criteria only from the bound request, never from
                // the select buffer, and sends no page.
                search = GetModel<NotCpackModel>();
                _search = CopyToModel<NotCpackInfo, NotCpackModel>(search);
                ds = agent.InvokeServiceFunction<DataTable>(BusService.Dll_NotCpackExportService.ToString(), new object[] { _search });
                IEFileTool downLoad = new IEFileTool();
                return downLoad.GetExcelFileResult("NotCpack", "转换包装超时报警.xls", ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
