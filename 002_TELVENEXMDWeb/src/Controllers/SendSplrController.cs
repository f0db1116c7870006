/*
 * Serves the carrier maintenance screens: a list page whose grid loads rows from GetList, an edit
 * form, save, delete, Excel export, Excel import and template download. Each data action copies
 * the posted SendSplrModel into a SendSplr entity and calls a named business function through the
 * service agent. The list's query conditions are kept in a select buffer. GetList saves them on a
 * normal search and restores them on callBack, so delete and import, which end by calling
 * SendSplrList(true), bring the user back to the same filtered list. Messages for the list and
 * edit views are passed through SetMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.MD.Entity.Dict;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;
using QMFrameWork.InfoValidate;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 承运商维护
    /// </summary>
    public class SendSplrController : QController
    {
        #region 列表

        /// <summary>
        /// 承运商维护页面
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult SendSplrList(bool? callBack)
        {
            var model = new SendSplrModel();
            if (callBack != null && callBack.Value)
            {
                //callBack = true代表其他页面回调，此时要读取查询条件
                TryGetSelectBuffer<SendSplrModel>(ref model);
            }
            // The grid is built without a row-number column and fetches its rows from GetList, so
            // this URL has to match that action's route.
            model.rownumbers = false;
            model.url = "/SendSplr/GetList";
            return View("SendSplrList", model);
        }

        /// <summary>
        /// 承运商维护列表
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            var list = new List<SendSplrModel>();
            SendSplrModel model = null;
            DataPage page = null;
            var serviceAgent = GetServiceAgent();
            SendSplr info = null;
            try
            {
                model = GetModel<SendSplrModel>();

                // Only a callBack of true restores the saved query conditions. A request with
                // callBack false or no callBack parameter stores the current conditions as the new
                // buffer.
                if (callBack != null && callBack.Value)
                {
                    //callBack = true代表其他页面回调，此时要读取查询条件
                    TryGetSelectBuffer<SendSplrModel>(ref model);
                }
                else
                {
                    //callBack = false代表首次访问或是用户点击了列表上的查询，此时保存查询
                    SetSelectBuffer<SendSplrModel>(model);
                }
                // Paging and sort settings come from the model; if the search call does not report
                // success, this page built from the request is what the rest of the method reads.
                page = GetDataPage(model);
                info = CopyToModel<SendSplr, SendSplrModel>(model);

                //查询数据
                var serviceResult = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>("SendSplrBLL_Search", info, page);
                // A service exception is rethrown here rather than being turned into an empty
                // grid.
                if (serviceResult.Ex != null) { throw serviceResult.Ex; }
                if (serviceResult.IsSuccess)
                {
                    page = serviceResult.Result;
                }

                //返回JSON结果
                DateGridResult<SendSplr> result = new DateGridResult<SendSplr>();
                result.Total = page.RecordCount;                //记录总数
                // page.Result holds the rows as JSON text, which is parsed back into SendSplr
                // objects and serialized again together with the total count.
                result.Rows = JsonConvertHelper.GetDeserialize<List<SendSplr>>(page.Result.ToString());   //列表数据
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion

        #region 编辑
        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult SendSplrEdit()
        {
            var model = new SendSplrModel();
            var id = Request.Params["id"];

            // With no id the view gets an empty model, whose empty SENDSPLRID makes
            // SingleTableSave insert it later; with an id the record is fetched through
            // SendSplrBLL_Get and copied into the view model.
            SendSplr info = new SendSplr();
            var serviceAgent = GetServiceAgent();
            try
            {
                //根据id加载数据
                if (!string.IsNullOrEmpty(id))
                {
                    info.SENDSPLRID = id;
                    info = serviceAgent.InvokeServiceFunction<SendSplr>(DictService.SendSplrBLL_Get.ToString(), info);
                    model = CopyToModel<SendSplrModel, SendSplr>(info);
                }
                return View(model);
            }
            catch (Exception ex)
            { throw ex; }
        }
        #endregion

        #region 保存方法
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(SendSplrModel saveModel)
        {
            SendSplr info = null;
            var serviceAgent = GetServiceAgent();

            try
            {
                var serviceResult = new DataResult();
                info = CopyToModel<SendSplr, SendSplrModel>(saveModel);

                //区分页面操作类型，新增与编辑不同操作
                if (string.IsNullOrEmpty(info.SENDSPLRID))
                {
                    // An empty key means a new carrier, so the insert function runs; a key sent
                    // back from the edit form leads to an update of that record instead.
                    serviceResult = serviceAgent.InvokeServiceFunction<DataResult<Int32>>(DictService.SendSplrBLL_Insert.ToString(), info);
                    if (!serviceResult.IsSuccess)
                    {
                        SetMessage(serviceResult.Msg);
                        // On failure the posted model is shown again in the edit view with the
                        // service message, so the user's input is kept.
                        return View("SendSplrEdit", saveModel);
                    }

                }
                else
                {
                    serviceResult = serviceAgent.InvokeServiceFunction<DataResult>(DictService.SendSplrBLL_Update.ToString(), info);
                    if (!serviceResult.IsSuccess)
                    {
                        SetMessage(serviceResult.Msg);
                        return View("SendSplrEdit", saveModel);
                    }
                }
                // Success returns a script for the parent window, which reloads the list at page
                // 1, shows the save message and closes the edit window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion

        #region 删除方法
        /// <summary>
        /// 单表删除方法
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            string selectKey = Request.Form["selectKey"];
            var serviceAgent = GetServiceAgent();
            DataResult serviceResult = new DataResult();
            try
            {
                // The raw selectKey form value goes to the delete function unchanged; the message
                // is the delete notice on success or the service's own text on failure.
                serviceResult = serviceAgent.InvokeServiceFunction<DataResult<Int32>>(DictService.SendSplrBLL_Delete.ToString(), selectKey);
                SetMessage(serviceResult.IsSuccess ? AppResource.DeleteMessage : serviceResult.Msg);
                // Calling SendSplrList with callBack true restores the buffered query, so the list
                // reopens with the user's previous conditions.
                return SendSplrList(true);
            }
            catch (Exception ex)
            { throw ex; }
        }
        #endregion

        #region 导Excel
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ExportExcel()
        {
            SendSplrModel model = null;
            SendSplr info = null;
            DataTable result= new DataTable();
            string selectKey = Request.Form["selectKey"];
            var serviceAgent = GetServiceAgent();
            try
            {
                // The export takes its query conditions from the posted form, not from the select
                // buffer.
                model = GetModel<SendSplrModel>();
                info = CopyToModel<SendSplr, SendSplrModel>(model);

                //查询数据
                var serviceResult = serviceAgent.InvokeServiceFunction<DataTable>(DictService.SendSplrBLL_ExportExcel.ToString(), info);
                result = serviceResult;

                //选择了部分数据，执行选择导出
                if (selectKey != "")
                {
                    // When keys were selected, the exported table is narrowed in memory with a
                    // DataView filter instead of a second service call.
                    DataView dv = new DataView(result);
                    string selectlist = "";
                    string[] SList = selectKey.Split(':');
                    foreach (string row in SList)
                    {
                        // Keys are colon-separated, and each single quote is doubled for the
                        // filter syntax; for selectKey "A:B" the loop builds " SENDSPLRID='A' or
                        // SENDSPLRID='B' or".
                        selectlist += " SENDSPLRID='" + row.Replace("'", "''") + "' or";
                    }
                    if (selectlist != "")
                    {
                        // Removing the last two characters drops the trailing "or", giving "
                        // SENDSPLRID='A' or SENDSPLRID='B' ".
                        selectlist = selectlist.Remove(selectlist.Length - 2, 2);
                    }
                    dv.RowFilter = selectlist;
                    result = dv.ToTable();
                }
                IEFileTool IEfileTool = new IEFileTool();
                return IEfileTool.GetExcelFileResult("SendSplrExp", "承运商信息.xls", result);
            }
            catch (Exception ex)
            { throw ex; }
        }
        #endregion

        #region 导入Excel

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ImportExcel()
        {
            DataTable result = new DataTable();
            var serviceAgent = GetServiceAgent();
            string tempFileName = Request.Form["fileName"];
            List<CheckResult> lstRes = new List<CheckResult>();

            try
            {
                // The posted file name is appended to the temp folder. The import stops with an
                // empty message unless the name is present and the combined path resolves inside
                // that folder.
                string importFilePath = MvcApplication.TempPath + tempFileName;
                if (string.IsNullOrEmpty(tempFileName) || !IsInsideFolder(MvcApplication.TempPath, importFilePath))
                {
                    SetMessage("");
                    return SendSplrList(true);
                }
                // ExcelToDataTable reads the sheet with the SendSplrImp layout and reports row
                // checks into lstRes; a null list is handled like a failed read.
                IEFileTool IEfileTool = new IEFileTool();
                System.Data.DataTable dt = null;
                //导入Excel
                dt = IEfileTool.ExcelToDataTable("SendSplrImp", importFilePath,
                    dt, ref lstRes);
                StringBuilder sb = new StringBuilder();
                if (lstRes == null)
                {
                    SetMessage("");
                    return SendSplrList(true);
                }

                // Rows reach the import function only when the sheet passed every check; a failed
                // import replaces lstRes with the service's row errors, while a successful one
                // adds its message.
                if (lstRes.Count == 0)
                {
                    var serviceResult = serviceAgent.InvokeServiceFunction<DataResult<List<CheckResult>>>(DictService.SendSplrBLL_Import.ToString(), dt);
                    if (serviceResult.Ex != null)
                    {
                        throw serviceResult.Ex;
                    }
                    if (!serviceResult.IsSuccess)
                        lstRes = serviceResult.Result;
                    else
                        sb.Append(serviceResult.Msg);
                }
                if (lstRes.Count != 0)
                {
                    foreach (CheckResult cSSU in lstRes)
                    {
                        foreach (KeyValuePair<string, string> kvp in cSSU.ErrorInfos)
                        {
                            // Each error becomes one HTML line with row number, field key and
                            // text; for row 3, key X and value Y this writes "第3行  X：Y<br/>".
                            sb.AppendFormat("第{0}行  {1}：{2}", cSSU.RowIndex, kvp.Key, kvp.Value);
                            sb.AppendFormat("<br/>");
                        }
                    }
                }

                if (sb.Length > 0)
                {
                    SetMessage(sb.ToString());
                }
                // The list reopens with the buffered query and, if any text was collected, the
                // combined message.
                return SendSplrList(true);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Resolves both paths to absolute form and accepts filePath only if it lies strictly below
        /// the root, compared case-insensitively, so a name like "..\x.xls" that climbs out of the
        /// folder resolves outside it and is rejected.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string filePath)
        {
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            // Only when basePath is empty does root, then the current directory, get a trailing
            // separator; a non-empty basePath is used exactly as GetFullPath returns it.
            if (string.IsNullOrEmpty(basePath)
                && !root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())
                && !root.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(filePath);
            // The length test rejects a path equal to the root itself; for root "C:\Temp\" the
            // file "C:\Temp\a.xls" passes and "C:\a.xls" fails.
            return fullPath.Length > root.Length && fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 模板下载
        /// <summary>
        /// 模板下载
        /// </summary>
        /// <returns></returns>
        public ActionResult DownloadTemplate()
        {
            try
            {
                // The template is served from the Temp folder under the application base
                // directory, and the download name is URL-encoded.
                string path = System.AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string file = "SendSplrImp.xls";
               
                return File(path + file, "application/vnd.ms-excel", Url.Encode("承运商信息模板.xls"));
            }
            catch (Exception ex)
            { throw ex; }

        }
        #endregion

    }
}
