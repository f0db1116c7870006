/*
 * Serves the return-reason screens: list page, edit dialog, save, delete, Excel export, Excel
 * import and template download. Each action copies between ReturnReasonModel and the ReturnReason
 * entity and calls a named ReturnReasonManageBLL function through the ServiceAgent from
 * GetServiceAgent. The list view's grid fetches its rows from GetList. Saving, deleting and
 * importing return the user to the list, either through JavaScript run in the parent window or by
 * rendering ReturnReasonList again. Imports read only files that IsInTempFolder accepts, and they
 * delete the uploaded file afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.MD.Entity.Dict;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Validate;
using System.Data;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;
using Action = QMFrameWork.Log.Action;
using Operate = QMFrameWork.Log.Operate;
using TELVENEX.Entity;
using QMFrameWork.Common.Serialization;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using System.IO;
using System.Data.OleDb;
using QMFrameWork.WebUI.Util;
using QMFrameWork.InfoValidate;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using QMFrameWork.Common.Util;
namespace TELVENEX.MD.Web.Controllers
{
    public class ReturnReasonController : QController
    {
        //
        // GET: /ReturnReason/
        public ActionResult Index()
        {
            return View();
        }
        #region
        [HandleException]
        public ActionResult ReturnReasonEdit()
        {
            ReturnReasonModel model = new ReturnReasonModel();
            // An empty or missing REASONID means a new record, so the view gets a blank model;
            // otherwise the record is loaded by key and copied into the model.
            string keyValue = Request.Params["REASONID"];
            ReturnReason entity = new ReturnReason();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                if (!string.IsNullOrEmpty(keyValue))
                {
                    entity.REASONID = keyValue;
                    entity = serviceAgent.InvokeServiceFunction<ReturnReason>("ReturnReasonManageBLL_Get", entity);
                    model = CopyToModel<ReturnReasonModel, ReturnReason>(entity);
                }
                return View(model);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// 保存退货原因表
        /// <summary>
        /// 保存退货原因表
        /// </summary>
        /// <returns>更新后页面内容</returns>
        [HttpPost]
        [HandleException]
        public ActionResult ReturnReasonSave(ReturnReasonModel saveModel)
        {
            ReturnReason entity = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                entity = CopyToModel<ReturnReason, ReturnReasonModel>(saveModel);
                // The presence of REASONID picks the operation: empty inserts a new row, anything
                // else updates the existing one.
                if (string.IsNullOrEmpty(entity.REASONID))
                {
                    int retValue;
                    retValue = serviceAgent.InvokeServiceFunction<int>("ReturnReasonManageBLL_Insert", entity);
                    // A service result of -1 means a duplicate number; the edit view is shown
                    // again with the posted values and the message.
                    if (retValue == -1)
                    {
                        SetMessage("退货编号已存在！");
                        return View("ReturnReasonEdit", saveModel);
                    }
                }
                else
                {
                    int retValue;
                    retValue = serviceAgent.InvokeServiceFunction<int>("ReturnReasonManageBLL_Update", entity);
                    if (retValue == -1)
                    {
                        SetMessage("退货编号已存在！");
                        return View("ReturnReasonEdit", saveModel);
                    }
                }
                // On success the script refreshes the parent page's list at page 1, shows the save
                // message there and closes the dialog window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// 删除退货原因表
        /// </summary>
        /// <returns>更新后页面内容</returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            string selectKey = Request.Form["selectKey"];
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // The raw selectKey string goes to the service unchanged; the return value is
                // ignored, and the list is rendered again with the delete message.
                serviceAgent.InvokeServiceFunction<int>("ReturnReasonManageBLL_Delete", selectKey);
                SetMessage(AppResource.DeleteMessage);
                return ReturnReasonList();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
        #region
        [HandleException]
        public ActionResult ReturnReasonList()
        {
            ReturnReasonModel searchModel = new ReturnReasonModel();
            // TryGetSelectBuffer may fill searchModel by reference before the grid settings below
            // are set on it.
            TryGetSelectBuffer<ReturnReasonModel>(ref searchModel);
            searchModel.rownumbers = false;
            // Points the list view's grid at GetList, which returns the JSON rows.
            searchModel.url = "/ReturnReason/GetList";
            return View("ReturnReasonList", searchModel);
        }
        /// <summary>
        /// 查询退货原因表
        /// </summary>
        /// <returns>退货原因表列表</returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<ReturnReasonModel> listModel = new List<ReturnReasonModel>();
            ReturnReasonModel searchModel = null;
            DataPage dataPage = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            ReturnReason entity = null;
            try
            {
                searchModel = GetModel<ReturnReasonModel>();
                // Paging settings come from the same posted model that supplies the search
                // criteria.
                dataPage = GetDataPage(searchModel);
                entity = CopyToModel<ReturnReason, ReturnReasonModel>(searchModel);
                DataResult<DataPage> dateResult = serviceAgent.InvokeServiceFunction<DataResult<DataPage>
                >("ReturnReasonManageBLL_GetList", entity, dataPage);

                DateGridResult<ReturnReason> dateGridResult = new DateGridResult<ReturnReason>();
                // The total comes from RecordCount, and the rows come from deserializing the
                // page's Result text as a JSON list of ReturnReason.
                dateGridResult.Total = dateResult.Result.RecordCount;
                dateGridResult.Rows = JsonConvertHelper.GetDeserialize<List<ReturnReason>>(dateResult.Result.Result.ToString());

                return Content(dateGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion

        #region 导入导出
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            ReturnReasonModel searchModel = null;
            ReturnReason entity = null;
            DataTable tbl = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            string selectKey = Request.Form["selectKey"];
            try
            {
                searchModel = GetModel<ReturnReasonModel>();
                entity = CopyToModel<ReturnReason, ReturnReasonModel>(searchModel);
                // The service returns every row that matches the search; a selection, if any,
                // narrows the rows afterwards in memory.
                tbl = serviceAgent.InvokeServiceFunction<DataTable>("ReturnReasonManageBLL_GetExportData", entity);
                if (!string.IsNullOrEmpty(selectKey))
                {
                    DataView dv = new DataView(tbl);
                    string filter = "";
                    // Keys are colon-separated, and each one becomes a REASONID equality in a
                    // DataView row filter, with single quotes doubled.
                    var keys = selectKey.Split(":".ToCharArray());
                    foreach (var key in keys)
                    {
                        filter = filter + " REASONID='" + key.Replace("'", "''") + "' or";
                    }
                    if (filter != "")
                    {
                        // Removes the trailing "or" left by the loop. For "A:B" the filter becomes
                        // " REASONID='A' or REASONID='B' ", which keeps only those two rows.
                        filter = filter.Remove(filter.Length - 2, 2);
                    }
                    dv.RowFilter = filter;
                    tbl = dv.ToTable();
                }

                IEFileTool fileTool = new IEFileTool();
                return fileTool.GetExcelFileResult("ReturnReason", "退货原因.xls", tbl);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string FileName = Request.Form["fileName"];
            ImportMessage importMessage = new ImportMessage();
            ServiceAgent serviceAgent = GetServiceAgent();
            List<ReturnReason> lstDate = new List<ReturnReason>();
            DataResult<ImportMessage> re = null;
            // The name is checked before the try block, so a rejected name throws without reaching
            // the finally block's file delete.
            if (!IsInTempFolder(FileName))
            {
                throw new ArgumentException("fileName");
            }
            try
            {
                IEFileTool fileTool = new IEFileTool();
                DataTable dt = null;
                dt = GetTableByExcel("ReturnReason", FileName, dt);
                // Each row of the sheet read with the ReturnReason layout is converted into an
                // entity and sent to the service in one call.
                lstDate = BindHelper.ConvertToList<ReturnReason>(dt).ToList<ReturnReason>();
                re = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>("ReturnReasonManageBLL_GetImportData", lstDate);
                if (re.Ex != null)
                {
                    throw re.Ex;
                }
                if (re.Result.failureNum != 0)
                {
                    foreach (RowError er in re.Result.Errors)
                    {
                        // Error keys are 1-based row numbers, so key 1 marks dt.Rows[0]; the
                        // message is written into that row's InfoError cell for the error report.
                        dt.Rows[er.Key - 1]["InfoError"] = er.Value;
                    }
                    ImportMessageModel importMessageModel = new ImportMessageModel();
                    importMessageModel.InfoName = "ReturnReason";
                    importMessageModel.ReturnUrl = "/ReturnReason/ReturnReasonList?callBack=true";
                    importMessageModel.Message = re.Result;
                    importMessageModel.ErrorDt = dt;
                    // Any failed row sends the user to the shared import-message output, with the
                    // annotated table and a return link to the list.
                    return new MessageOutputController().OutputImportMessage(importMessageModel);

                }
                else
                {
                    // When no row fails, the resource message and the insert and update counts are
                    // shown on the list page.
                    SetMessage(GetResourceValueByCode(re.MsgCode) + "，如下：<br/>新增" + re.Result.insertNum + "条，更新" + re.Result.updateNum + "条");
                    return ReturnReasonList();
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the uploaded file is removed from the temp
                // folder after any attempt to read it.
                System.IO.File.Delete(TELVENEX.MD.Web.MvcApplication.TempPath + FileName);
            }
        }

        /// <summary>
        /// Accepts a name only if TempPath joined with it resolves to a path strictly inside the
        /// temp root. With root C:\tmp\, "a.xls" passes, while "..\a.xls" resolves to C:\a.xls and
        /// fails.
        /// </summary>
        private static bool IsInTempFolder(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string basePath = TELVENEX.MD.Web.MvcApplication.TempPath;
            // An empty TempPath falls back to the current directory as the root.
            string root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            // Adding a trailing separator stops a sibling folder such as C:\tmpx from matching the
            // prefix C:\tmp.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(basePath + fileName);
            // The comparison ignores case, and the length test rejects a name that resolves to the
            // root folder itself.
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) && fullPath.Length > root.Length;
        }
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // Serves the fixed import template from App_Data/Excel and gives the download a
                // URL-encoded display name.
                string path = AppDomain.CurrentDomain.BaseDirectory + "App_Data/Excel/";
                string filename = "ReturnReason.xls";
                return File(path + filename, "application/vnd.ms-excel", Url.Encode("退货原因信息导入模板.xls"));
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion
    }
}
