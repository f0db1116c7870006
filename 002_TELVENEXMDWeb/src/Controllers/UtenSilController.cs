/*
 * Backs the maintenance pages for a self-made-part utensil dictionary: list page, paged grid data,
 * edit form with save, delete, Excel export and import, and a template download. Each action
 * copies the posted model into a UtenSil entity with CopyToModel and calls a ServiceAgent function
 * named by a DictService member's ToString. GetList and UtenSilList share a select buffer, so
 * delete and a fully successful import return to the list with the filter last used in GetList.
 * Service results wrapped in DataResult have their Ex rethrown before Result is read.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Util;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.MD.Web;
using TELVENEX.MD.Web.Models.Dict;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Models;
using TELVENEX.Common.Web.Controllers;
using System.Data;
using QMFrameWork.WebUI.Util;
using TELVENEX.MD.Entity.Dict;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 自制件器具控制器
    /// </summary>
    public class UtenSilController : QController
    {
        /// <summary>
        /// Returns the default view with no model.
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 编辑自制件器具.
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult UtenSilEdit()
        {
            // Without a UTENSILID parameter, the blank model is shown and the form adds a new
            // record.
            var model = new UtenSilModel();
            string utenSilID = Request.Params["UTENSILID"];
            UtenSil entity = new UtenSil();
            ServiceAgent agent = GetServiceAgent();

            try
            {
                // With an id, the record is fetched by ID and copied back into the view model.
                if (!string.IsNullOrEmpty(utenSilID))
                {
                    entity.UTENSILID = utenSilID;
                    entity = agent.InvokeServiceFunction<UtenSil>(DictService.GetUtenSilByIDFun.ToString(), entity);
                    model = CopyToModel<UtenSilModel, UtenSil>(entity);
                }

                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存自制件器具信息.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableSave(UtenSilModel saveModel)
        {
            UtenSil utenSil = null;
            ServiceAgent agent = GetServiceAgent();
            int nResultCode = 0;

            try
            {
                // An empty UTENSILID marks a new record, so the insert function is called;
                // otherwise the update function is called.
                utenSil = CopyToModel<UtenSil, UtenSilModel>(saveModel);

                if (string.IsNullOrEmpty(utenSil.UTENSILID))
                {
                    nResultCode = agent.InvokeServiceFunction<int>(DictService.InsertUtenSilFun.ToString(), utenSil);

                    // -1 from the service means the utensil number is already in use; the form is
                    // shown again with the posted values and a message.
                    if (nResultCode == -1)
                    {
                        SetMessage("自制件器具编号已存在！");
                        return View("UtenSilEdit", saveModel);
                    }
                }
                else
                {
                    nResultCode = agent.InvokeServiceFunction<int>(DictService.UpdateUtenSilFun.ToString(), utenSil);
                    if (nResultCode == -1)
                    {
                        SetMessage("自制件器具编号已存在！");
                        return View("UtenSilEdit", saveModel);
                    }

                }

                // On success the script runs in the parent page: it reloads the list at page 1,
                // shows the save message and closes the popup.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Deletes the records whose keys come in the selectKey form field, passing the raw string
        /// to the service.
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            string selectKey = Request.Form["selectKey"];
            ServiceAgent agent = GetServiceAgent();
            DataResult<int> result = null;

            try
            {

                result = agent.InvokeServiceFunction<DataResult<int>>(DictService.DeleteUtenSilFun.ToString(), selectKey);

                // An empty Msg means success; any other text from the service is shown as it is.
                if (string.IsNullOrEmpty(result.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(result.Msg);
                }

                // Reopens the list in callback mode so the buffered filter is restored.
                return UtenSilList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 信息列表.
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult UtenSilList(bool? callBack)
        {
            UtenSilModel model = new UtenSilModel();

            // A callback restores the filter buffered by an earlier GetList into the fresh model.
            if (callBack == true)
                TryGetSelectBuffer(ref model);

            model.rownumbers = false;
            // The grid on the view fetches its rows from GetList below.
            model.url = "/UtenSil/GetList";

            return View("UtenSilList", model);
        }

        /// <summary>
        /// 获得列表数据
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<UtenSilModel> models = new List<UtenSilModel>();
            UtenSilModel listParm = null;
            DataPage dataPage = null;
            ServiceAgent agent = GetServiceAgent();
            UtenSil entity = null;
            DataResult<DataPage> dataPageResult = null;

            try
            {
                listParm = GetModel<UtenSilModel>();
                // A callback takes the buffered filter in place of the request's; otherwise this
                // request's filter goes to SetSelectBuffer for later callbacks.
                if (callBack==true)
                {
                    TryGetSelectBuffer(ref listParm);
                }
                else
                {
                    SetSelectBuffer(listParm);
                }

                // Paging values come from the model; the entity copy carries the search fields.
                dataPage = GetDataPage(listParm);
                entity = CopyToModel<UtenSil, UtenSilModel>(listParm);

                dataPageResult = agent.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetUtenSilListByPageFun.ToString(), entity, dataPage);

                // Errors come back in Ex rather than being thrown, so they are rethrown here for
                // HandleException.
                if (dataPageResult.Ex != null)
                    throw dataPageResult.Ex;

                // Total comes from RecordCount; Rows is deserialized from the JSON string in the
                // page's Result.
                DateGridResult<UtenSil> dataGridResult = new DateGridResult<UtenSil>();
                dataGridResult.Total = dataPageResult.Result.RecordCount;
                dataGridResult.Rows = JsonConvertHelper.GetDeserialize<List<UtenSil>>(dataPageResult.Result.Result.ToString());

                return this.Content(dataGridResult.GetJsonSource());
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
            UtenSilModel exportModel = null;
            UtenSil entity = null;
            DataTable dataTable = new DataTable();
            ServiceAgent agent = GetServiceAgent();
            string selectKey = Request.Form["selectKey"];

            try
            {
                exportModel = GetModel<UtenSilModel>();
                entity = CopyToModel<UtenSil,UtenSilModel>(exportModel);
                // The unpaged list function returns every matching row as a DataTable.
                dataTable = agent.InvokeServiceFunction<DataTable>(DictService.GetUtenSilListFun.ToString(),entity);
                // A non-empty selectKey holds colon-separated ids, which are OR-ed into a
                // RowFilter with quotes doubled. Example: "U1:U2" gives " UTENSILID='U1' or
                // UTENSILID='U2' or", and the last two characters are cut to drop the trailing
                // "or".
                if (selectKey != "")
                {

                    DataView dv = new DataView(dataTable);
                    string dataFilter = "";
                    string[] arrySelectKey = selectKey.Split(":".ToCharArray());
                    foreach(string element in arrySelectKey)
                    {
                        dataFilter += " UTENSILID='"+element.Replace("'", "''")+"' or";
                    }
                    if (dataFilter != "")
                    {
                       dataFilter= dataFilter.Remove((dataFilter.Length - 2), 2);
                    }
                    dv.RowFilter = dataFilter;
                    // Only the filtered rows are copied into the table that gets exported.
                    dataTable = dv.ToTable();
                }
                IEFileTool fileTool = new IEFileTool();
                // "UtenSil" selects the export layout; the second argument is the download file
                // name.
                return fileTool.GetExcelFileResult("UtenSil", "自制件器具信息.xls", dataTable);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            // fileName names an uploaded file under MvcApplication.TempPath, which the finally
            // block removes.
            string fileName = Request.Form["fileName"];
            ServiceAgent agent = GetServiceAgent();
            ImportMessage errorList = new ImportMessage();
            DataResult<ImportMessage> importRes = null;
            List<UtenSil> persons = new List<UtenSil>();
            DataTable dtErrorMessage = new DataTable();

            try
            {
                IEFileTool fileTool = new IEFileTool();
                DataTable dt = null;

                // GetTableByExcel reads the sheet into a DataTable using the "UtenSil" layout.
                dt = GetTableByExcel("UtenSil", fileName, dt);
                // Grouping by UTENSILNO keeps the name, remark and InfoError of each number's last
                // row, so repeated numbers in the sheet collapse into one record. Example: U1/a,
                // U1/b gives a single U1/b.
                var query = from t in dt.AsEnumerable()
                           group t by new { t1 = t.Field<string>("UTENSILNO") } into m
                           select new
                           {
                               UTENSILNO = m.Key.t1,
                               UTENSILNAME = m.Last().Field<string>("UTENSILNAME"),
                               REMARK = m.Last().Field<string>("REMARK"),
                               InfoError = m.Last().Field<string>("InfoError")
                           };
                // The schema-only clone gets the deduplicated rows in group order, so table
                // indexes line up with the list sent to the service.
                dtErrorMessage = dt.Clone();
                foreach (var item in query.ToList())
                {
                    DataRow dr = dtErrorMessage.NewRow();
                    dr["UTENSILNO"] = item.UTENSILNO;
                    dr["UTENSILNAME"] = item.UTENSILNAME;
                    dr["REMARK"] = item.REMARK;
                    dr["InfoError"] = item.InfoError;
                    dtErrorMessage.Rows.Add(dr);
                }

                persons = BindHelper.ConvertToList<UtenSil>(dtErrorMessage).ToList<UtenSil>();
                importRes = agent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ImportUtenSilListFun.ToString(), persons);

                if (importRes.Ex != null)
                {
                    throw importRes.Ex;
                }

                // On any failure, each RowError Key is a 1-based row number (Key 1 fills Rows[0])
                // whose text is written to InfoError, and the marked table is rendered as an error
                // report with a link back to the list.
                if (importRes.Result.failureNum != 0)
                {
                    foreach (RowError rErr in importRes.Result.Errors)
                    {
                        dtErrorMessage.Rows[rErr.Key-1]["InfoError"] = rErr.Value;
                    }
                    ImportMessageModel model = new ImportMessageModel();
                    model.InfoName = "UtenSil";
                    model.ReturnUrl = "/UtenSil/UtenSilList?callBack=true";
                    model.Message = importRes.Result;
                    model.ErrorDt = dtErrorMessage;

                    var result = new MessageOutputController().OutputImportMessage(model);

                    return result;
                }
                else
                {
                    // With no failures, the message from MsgCode is followed by the insert and
                    // update counts before the list reopens.
                    SetMessage(this.GetResourceValueByCode(importRes.MsgCode) + "，如下：<br/>新增" + importRes.Result.insertNum + "条，更新" + importRes.Result.updateNum + "条");
                    return UtenSilList(true);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The temp file is deleted only when its resolved path lies inside the temp
                // folder.
                if (IsInTempFolder(fileName))
                {
                    System.IO.File.Delete(MvcApplication.TempPath + fileName);
                }
            }
        }

        /// <summary>
        /// Makes both paths absolute, adds a trailing separator to the folder path and checks the
        /// prefix, ignoring case. An empty TempPath means the current directory, the separator
        /// keeps a sibling folder such as Temp2 from matching Temp, and an empty name returns
        /// false.
        /// </summary>
        private static bool IsInTempFolder(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;

            string basePath = Path.GetFullPath(string.IsNullOrEmpty(MvcApplication.TempPath) ? "." : MvcApplication.TempPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;

            string fullPath = Path.GetFullPath(MvcApplication.TempPath + fileName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获取模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetTemplate()
        {
            try
            {
                // The template is read from the Temp folder under the application base directory;
                // the download name is URL-encoded.
                string foldPath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string templateName = "UtenSil.xls";

                return this.File(foldPath + templateName, "application/vnd.ms-excel", this.Url.Encode("自制件器具信息导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
