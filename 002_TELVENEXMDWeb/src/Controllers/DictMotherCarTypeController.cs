/*
 * Backs the maintenance pages for a mother-car-type dictionary: a list page, paged grid data, an
 * edit form with save, delete, Excel export and import, and a template download. Each action
 * copies the posted model into a MotherCarType entity with CopyToModel and passes it to a
 * ServiceAgent call, naming the service function by a DictService member's ToString. GetList and
 * the list page share a select buffer, so delete and a fully successful import can reopen the list
 * with the last filter by calling MotherCarTypeList(true). Service results that come wrapped in
 * DataResult have their Ex rethrown before Result is read.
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
    /// 母车类型控制器.
    /// </summary>
    public class DictMotherCarTypeController : QController
    {
        #region 系统数据字典维护相关

        /// <summary>
        /// 信息列表.
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult MotherCarTypeList(bool? callBack)
        {
            // With callBack=true, TryGetSelectBuffer refills the new model with the filter
            // buffered by an earlier GetList, so the page reopens on the same search.
            MotherCarTypeModel model = new MotherCarTypeModel();

            if (callBack == true)
                TryGetSelectBuffer(ref model);

            model.rownumbers = false;

            // The grid on the view loads its rows from GetList below.
            model.url = "/DictMotherCarType/GetList";

            return View("MotherCarTypeList", model);
        }

        /// <summary>
        /// 获得列表数据
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            MotherCarTypeModel listParm = null;
            DataPage dataPage = null;
            ServiceAgent agent = GetServiceAgent();
            MotherCarType entity = null;
            DataResult<DataPage> dataPageResult = null;

            try
            {
                // GetModel builds the filter and paging model from the request values.
                listParm = GetModel<MotherCarTypeModel>();
                // A callback reuses the buffered filter in place of the request's; an ordinary
                // request passes its own filter to SetSelectBuffer so later callbacks can restore
                // it.
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref listParm);
                }
                else
                {
                    SetSelectBuffer(listParm);
                }

                // Paging comes from the model through GetDataPage, while the entity copy carries
                // the filter fields the service matches on.
                dataPage = GetDataPage(listParm);
                entity = CopyToModel<MotherCarType, MotherCarTypeModel>(listParm);

                dataPageResult = agent.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetMotherCarTypeListFun.ToString(), entity, dataPage);

                // A service-side error comes back in Ex rather than as a thrown exception, so it
                // is rethrown here for HandleException to deal with.
                if (dataPageResult.Ex != null)
                    throw dataPageResult.Ex;

                // Total comes from RecordCount, and Rows is deserialized from the JSON string held
                // in the page's Result, giving the grid one page of rows plus the overall count.
                DateGridResult<MotherCarType> dataGridResult = new DateGridResult<MotherCarType>();
                dataGridResult.Total = dataPageResult.Result.RecordCount;
                dataGridResult.Rows = JsonConvertHelper.GetDeserialize<List<MotherCarType>>(dataPageResult.Result.Result.ToString());

                return this.Content(dataGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 编辑母车类型.
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult MotherCarTypeEdit()
        {
            // With no MOTHERCARTYPEID parameter, the blank model is shown and the form works as an
            // add form.
            var model = new MotherCarTypeModel();
            string MotherCarTypeID = Request.Params["MOTHERCARTYPEID"];
            MotherCarType entity = new MotherCarType();
            ServiceAgent agent = GetServiceAgent();

            try
            {
                // With an id, the record is fetched by ID and copied back into the view model for
                // editing.
                if (!string.IsNullOrEmpty(MotherCarTypeID))
                {
                    entity.MOTHERCARTYPEID = MotherCarTypeID;
                    entity = agent.InvokeServiceFunction<MotherCarType>(DictService.GetMotherCarTypeByIDFun.ToString(), entity);
                    model = CopyToModel<MotherCarTypeModel, MotherCarType>(entity);
                }

                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存母车类型信息.
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult MotherCarTypeSave(MotherCarTypeModel saveModel)
        {
            MotherCarType entity = null;
            ServiceAgent agent = GetServiceAgent();
            int nResultCode = 0;

            try
            {
                // An empty MOTHERCARTYPEID marks a new record, so the insert function is called;
                // otherwise the update function is called.
                entity = CopyToModel<MotherCarType, MotherCarTypeModel>(saveModel);

                if (string.IsNullOrEmpty(entity.MOTHERCARTYPEID))
                {
                    //新增操作
                    nResultCode = agent.InvokeServiceFunction<int>(DictService.InsertMotherCarTypeFun.ToString(), entity);
                    // The service returns -1 when the type number is already taken; the form is
                    // shown again with the posted values and a message.
                    if (nResultCode == -1)
                    {
                        SetMessage("母车型号已存在！");
                        return View("MotherCarTypeEdit", saveModel);
                    }
                }
                else
                {
                    //更新操作
                    nResultCode = agent.InvokeServiceFunction<int>(DictService.UpdateMotherCarTypeFun.ToString(), entity);
                    if (nResultCode == -1)
                    {
                        SetMessage("母车型号已存在！");
                        return View("MotherCarTypeEdit", saveModel);
                    }

                }

                // On success the returned script runs in the popup's parent page: it reloads the
                // list at page 1, shows the save message and closes the popup window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the records whose keys arrive in the selectKey form field; the raw string goes
        /// to the service unchanged.
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult MotherCarTypeDelete()
        {
            string selectKey = Request.Form["selectKey"];
            DataResult<int> result = null;
            ServiceAgent agent = GetServiceAgent();

            try
            {
                result = agent.InvokeServiceFunction<DataResult<int>>(DictService.DeleteMotherCarTypeFun.ToString(), selectKey);

                // An empty Msg means the service reported no problem; any other Msg is shown to
                // the user instead of the success text.
                if (string.IsNullOrEmpty(result.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(result.Msg);
                }

                // Reopens the list with the buffered filter, so the user stays on the search they
                // had before deleting.
                return MotherCarTypeList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 系统数据字典维护相关

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            // Exports the filtered list to an .xls file, limited to the checked rows when
            // selectKey is non-empty.
            MotherCarTypeModel exportModel = null;
            MotherCarType entity = null;
            DataTable dataTable = new DataTable();
            ServiceAgent agent = GetServiceAgent();
            string selectKey = Request.Form["selectKey"];

            try
            {
                exportModel = GetModel<MotherCarTypeModel>();
                entity = CopyToModel<MotherCarType, MotherCarTypeModel>(exportModel);
                // The service returns every row matching the filter as a DataTable, with no
                // paging.
                dataTable = agent.InvokeServiceFunction<DataTable>(DictService.GetMotherCarTypeListByDTFun.ToString(), entity);
                // selectKey holds colon-separated ids; they become an OR chain for
                // DataView.RowFilter, with single quotes doubled as the filter syntax requires.
                // Example: "A1:B2" builds " MOTHERCARTYPEID='A1' or MOTHERCARTYPEID='B2' or", and
                // the last two characters are then cut off to drop the trailing "or".
                if (selectKey != "")
                {

                    DataView dv = new DataView(dataTable);
                    string dataFilter = "";
                    string[] arrySelectKey = selectKey.Split(":".ToCharArray());
                    foreach(string element in arrySelectKey)
                    {
                        dataFilter += " MOTHERCARTYPEID='"+element.Replace("'", "''")+"' or";
                    }
                    if (dataFilter != "")
                    {
                        dataFilter = dataFilter.Remove((dataFilter.Length - 2), 2);
                    }
                    dv.RowFilter = dataFilter;
                    // ToTable copies only the rows that pass the filter into a new table, which
                    // replaces the full result.
                    dataTable = dv.ToTable();
                }
                IEFileTool fileTool = new IEFileTool();
                // "MotherCarType" selects the export layout, and the second argument is the
                // download file name.
                return fileTool.GetExcelFileResult("MotherCarType", "母车信息.xls", dataTable);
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
            // fileName names an already uploaded file under MvcApplication.TempPath; it is removed
            // in the finally block whatever the outcome.
            string fileName = Request.Form["fileName"];
            ImportMessage errorList = new ImportMessage();
            ServiceAgent agent = GetServiceAgent();
            List<MotherCarType> persons = new List<MotherCarType>();
            DataResult<ImportMessage> importRes = null;
            DataTable dtErrorMessage = new DataTable();

            try
            {
                IEFileTool fileTool = new IEFileTool();
                DataTable dt = null;

                // GetTableByExcel reads the uploaded sheet into a DataTable using the
                // "MotherCarType" layout.
                dt = GetTableByExcel("MotherCarType", fileName, dt);
                // Rows are grouped by MOTHERCARTYPENO and each group keeps the values of its last
                // row, so a number repeated in the sheet is imported once with its latest content.
                // Example: rows N1/x, N2/y, N1/z give N1/z then N2/y, since groups keep the order
                // in which each number first appears.
                var query = from t in dt.AsEnumerable()
                            group t by new { t1 = t.Field<string>("MOTHERCARTYPENO") } into m
                            select new
                            {
                                MOTHERCARTYPENO = m.Key.t1,
                                MOTHERCARTYPECONTENT = m.Last().Field<string>("MOTHERCARTYPECONTENT"),
                                InfoError = m.Last().Field<string>("InfoError")
                            };

                // Clone copies only the columns; the deduplicated rows are added in order, so a
                // row's index here matches its position in the list sent to the service.
                dtErrorMessage = dt.Clone();
                foreach (var item in query.ToList())
                {
                    DataRow dr = dtErrorMessage.NewRow();
                    dr["MOTHERCARTYPENO"] = item.MOTHERCARTYPENO;
                    dr["MOTHERCARTYPECONTENT"] = item.MOTHERCARTYPECONTENT;
                    dr["InfoError"] = item.InfoError;
                    dtErrorMessage.Rows.Add(dr);
                }

                // BindHelper maps the table's columns onto MotherCarType objects, keeping the row
                // order.
                persons = BindHelper.ConvertToList<MotherCarType>(dtErrorMessage).ToList<MotherCarType>();

                importRes = agent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ImportMotherCarTypListFun.ToString(), persons);

                if (importRes.Ex != null)
                {
                    throw importRes.Ex;
                }

                // Any failure turns the table into an error report: each RowError Key is a 1-based
                // row number (Key 3 fills Rows[2]), and its text goes into that row's InfoError
                // column.
                if (importRes.Result.failureNum != 0)
                {
                    foreach (RowError rErr in importRes.Result.Errors)
                    {
                        dtErrorMessage.Rows[rErr.Key-1]["InfoError"] = rErr.Value;
                    }
                    ImportMessageModel model = new ImportMessageModel();
                    model.InfoName = "MotherCarType";
                    model.ReturnUrl = "/DictMotherCarType/MotherCarTypeList?callBack=true";
                    model.Message = importRes.Result;
                    model.ErrorDt = dtErrorMessage;

                    // MessageOutputController renders the error table with a link back to the list
                    // page in callback mode.
                    var result = new MessageOutputController().OutputImportMessage(model);

                    return result;
                }
                else
                {
                    // With no failures, the message text looked up from MsgCode is followed by the
                    // insert and update counts, and the list reopens on the buffered filter.
                    SetMessage(this.GetResourceValueByCode(importRes.MsgCode) + "，如下：<br/>新增" + importRes.Result.insertNum + "条，更新" + importRes.Result.updateNum + "条");
                    return MotherCarTypeList(true);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The uploaded file is deleted only when IsInTempFolder confirms its resolved path
                // lies under the temp folder.
                if (IsInTempFolder(fileName))
                {
                    System.IO.File.Delete(MvcApplication.TempPath + fileName);
                }
            }
        }

        /// <summary>
        /// Resolves both the temp folder and the combined file path to absolute paths and checks
        /// that the file path starts with the folder path. An empty TempPath resolves to the
        /// current directory. The trailing separator added below stops a sibling such as Temp2 from
        /// matching Temp. The comparison ignores case, and a null or empty name returns false.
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
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from the Temp folder under the application base directory,
                // and the download name is URL-encoded.
                string foldPath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string templateName = "MotherCarType.xls";

                return this.File(foldPath + templateName, "application/vnd.ms-excel", this.Url.Encode("母车信息导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
