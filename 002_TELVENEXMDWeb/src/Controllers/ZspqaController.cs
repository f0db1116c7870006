/*
 * Maintains the special quota records through a grid list, an edit form, save, delete, Excel
 * export, template download and Excel import. Every service call goes through ServiceAgent with a
 * DictService function name, and GetList, ZspqaEdit, ZspqaSave and ImportExcel rethrow an
 * exception carried back in result.Ex. GetList stores the current filter with SetSelectBuffer, and
 * ZspqaList(true) restores it. That is why delete and import return to a list that keeps the
 * user's filter. ImportExcel reads an uploaded file that must sit in the temp directory, collapses
 * duplicate rows, and either shows per-row errors or the inserted and updated counts. The file is
 * deleted afterwards.
 */
using TELVENEX.Common.Web;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI.Util;
using System.Data;
using QMFrameWork.Common.Serialization;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.ServicesAgent;
using System.IO;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Entity;

namespace TELVENEX.MD.Web.Controllers
{
    public class ZspqaController : QController
    {
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 特殊配额
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult ZspqaList(bool? callBack)
        {
            // Without a callback the model stays empty, so a direct visit starts with no filter;
            // only callBack=true restores the buffered one.
            Models.Dict.ZspqaModel Model = new Models.Dict.ZspqaModel();
            if (callBack == true)
            {
                TryGetSelectBuffer(ref Model);
            }
            Model.rownumbers = false;
            Model.url = "/Zspqa/GetList";
            return View("ZspqaList", Model);
        }

        /// <summary>
        /// 特殊配额列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            Models.Dict.ZspqaModel Model = null;
            TELVENEX.Entity.DataResult<DataPage> result = null;
            DataPage page = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            Entity.Dict.Zspqa Repeat = null;
            try
            {
                // GetModel reads the grid's posted filter and paging values for this request.
                Model = GetModel<Models.Dict.ZspqaModel>();
                //数据回传时取缓存
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref Model);
                }
                else
                {
                    //将选中得数据缓存
                    SetSelectBuffer(Model);
                }
                page = GetDataPage(Model);
                Repeat = CopyToModel<Entity.Dict.Zspqa, Models.Dict.ZspqaModel>(Model);
                // The service wraps the page in a DataResult, so an exception raised inside it
                // arrives in Ex rather than being thrown directly.
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetZspqaList.ToString(), Repeat, page);
                if (result.Ex != null)
                    throw result.Ex;
                // result.Result is the DataPage, and its own Result holds the page's rows as a
                // JSON string.
                List<TELVENEX.MD.Entity.Dict.Zspqa> list = JsonConvertHelper.GetDeserialize<List<TELVENEX.MD.Entity.Dict.Zspqa>>(result.Result.Result.ToString());
                foreach (var item in list)
                {
                    // Dates equal to DateTime.MinValue count as unset and their text is blanked;
                    // other rows keep the text the service supplied.
                    if (item.VDATU == DateTime.MinValue)
                    {
                        item.VDATUTXT = "";
                    }
                    if (item.BDATU == DateTime.MinValue)
                    {
                        item.BDATUTXT = "";
                    }
                }
                DateGridResult<TELVENEX.MD.Entity.Dict.Zspqa> dateGridResult = new DateGridResult<TELVENEX.MD.Entity.Dict.Zspqa>();
                dateGridResult.Total = result.Result.RecordCount;
                dateGridResult.Rows = list;
                return Content(dateGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 特殊配额修改
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult ZspqaEdit()
        {
            Models.Dict.ZspqaModel Model = new Models.Dict.ZspqaModel();
            // Request.Params also covers the query string. A missing or empty ID skips the lookup
            // and renders a blank model, which serves as the new-record form.
            string ZID = Request.Params["ID"];
            TELVENEX.MD.Entity.Dict.Zspqa entZspqa = new Entity.Dict.Zspqa();
            DataResult<Entity.Dict.Zspqa> result = new DataResult<Entity.Dict.Zspqa>();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                if (!string.IsNullOrEmpty(ZID))
                {
                    entZspqa.ZSPQAID = ZID;
                    // Only ZSPQAID is set on the lookup entity, so the service finds the record by
                    // that key alone.
                    result = serviceAgent.InvokeServiceFunction<DataResult<Entity.Dict.Zspqa>>(DictService.GetZspqaModel.ToString(), entZspqa);
                    if (result.Ex != null)
                        throw result.Ex;
                    Model = CopyToModel<Models.Dict.ZspqaModel, Entity.Dict.Zspqa>(result.Result);
                }
                return View(Model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 特殊配额保存
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ZspqaSave(Models.Dict.ZspqaModel saveModel)
        {
            Entity.Dict.Zspqa entZspqaModel = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            DataResult<int> result = new DataResult<int>();
            try
            {
                // An empty ZSPQAID after the copy selects insert; any other value selects update
                // of that record.
                entZspqaModel = CopyToModel<Entity.Dict.Zspqa, Models.Dict.ZspqaModel>(saveModel);
                if (string.IsNullOrEmpty(entZspqaModel.ZSPQAID))
                {
                    result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.InsertZspqaModel.ToString(), entZspqaModel);
                }
                else
                {
                    result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.UpdateZspqaModel.ToString(), entZspqaModel);
                }
                if (result.Ex != null)
                    throw result.Ex;
                // A failed save re-renders the edit view with the posted model and the service
                // message, so the user's input is kept.
                if (!result.IsSuccess)
                {
                    SetMessage(result.Msg);
                    return View("ZspqaEdit", saveModel);
                }
                // On success the returned script runs in the parent page: it reloads the list,
                // shows the service message and closes the edit window.
                return GetJsViewResult("parent.List(1);parent.showTitle('" + result.Msg + "');parent.closeAppWindow1();");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 特殊配额删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ZspqaDelete()
        {
            // selectKey is passed unchanged to the delete service, so the key format is left to
            // the service.
            string strKey = Request.Form["selectKey"];
            DataResult<int> result = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.DeleteZspqaInfo.ToString(), strKey);
                // An empty Msg is treated as success and replaced with a fixed text; any non-empty
                // Msg is shown as returned.
                if (string.IsNullOrEmpty(result.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(result.Msg);
                }
                // Returning through ZspqaList(true) re-renders the list with the buffered filter
                // and the message just set.
                return ZspqaList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 特殊配额导出
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleError]
        public ActionResult ExportExcel()
        {
            // selectKey holds colon-separated record ids. An empty string exports every row the
            // current filter matches.
            string strKey = Request.Form["selectKey"];
            Models.Dict.ZspqaModel pm = null;
            Entity.Dict.Zspqa entZspqaModel = null;
            DataTable dtZspqa = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                pm = GetModel<Models.Dict.ZspqaModel>();
                entZspqaModel = CopyToModel<Entity.Dict.Zspqa, Models.Dict.ZspqaModel>(pm);
                // The whole key string is placed in ZSPQAID before the export query, and the rows
                // are then narrowed again locally below.
                entZspqaModel.ZSPQAID = strKey;
                dtZspqa = serviceAgent.InvokeServiceFunction<DataTable>(DictService.ExportZspqaExcel.ToString(), entZspqaModel);
                if (strKey != "")
                {
                    DataView dv = new DataView(dtZspqa);
                    string strFilter = "";
                    string[] keys = strKey.Split(":".ToCharArray());
                    foreach (string key in keys)
                    {
                        // Single quotes in a key are doubled so the DataView expression still
                        // parses. For keys A:B the loop builds " ZSPQAID='A' or ZSPQAID='B' or",
                        // and the trailing "or" is removed next.
                        strFilter += " ZSPQAID='" + key.Replace("'", "''") + "' or";
                    }
                    if (strFilter != "")
                    {
                        strFilter = strFilter.Remove(strFilter.Length - 2, 2);
                    }
                    dv.RowFilter = strFilter;
                    // ToTable copies only the rows that pass the filter, so the Excel file holds
                    // just the selected records.
                    dtZspqa = dv.ToTable();
                }
                IEFileTool fileTool = new IEFileTool();
                return fileTool.GetExcelFileResult("ZspqaInfo", "特殊配额.xls", dtZspqa);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 特殊配额模版下载
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public System.Web.Mvc.FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from App_Data/Excel under the application base directory.
                // The download name is URL-encoded so the non-ASCII file name survives in the
                // response header.
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "App_Data/Excel/";
                string filename = "ZspqaInfoImp.xls";
                return File(filepath + filename, "application/vnd.ms-excel", Url.Encode("特殊配额.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one column per public property with the property's own type (a Nullable's underlying
        /// type), and one row per item in collection order.
        /// </summary>
        public DataTable ToDataTable<T>(IEnumerable<T> collection)
        {
            // Columns are created in the order GetProperties returns them, and each row's values
            // are read in that same order so they line up. An empty collection gives a table with
            // columns but no rows.
            var props = typeof(T).GetProperties();
            var dt = new DataTable();
            dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)).ToArray());
            if (collection.Count() > 0)
            {
                for (int i = 0; i < collection.Count(); i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in props)
                    {
                        object propertyValue = pi.GetValue(collection.ElementAt(i), null);
                        tempList.Add(propertyValue);
                    }
                    object[] array = tempList.ToArray();
                    // Passing true accepts the changes, so each loaded row is left in the
                    // Unchanged state.
                    dt.LoadDataRow(array, true);
                }
            }
            return dt;
        }

        /// <summary>
        /// Converts a sequence into a DataTable. Columns come from the first element's runtime type
        /// rather than T, so null or empty input returns a table with no columns.
        /// </summary>
        public DataTable ConvertToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();

            // column names 

            PropertyInfo[] oProps = null;

            if (varlist == null) return dtReturn;

            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others  

                //will follow  

                if (oProps == null)
                {
                    oProps = rec.GetType().GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        // A Nullable<X> property becomes a column of type X, and null values are
                        // stored as DBNull further down.
                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                        == typeof(Nullable<>)))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }

                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }

                DataRow dr = dtReturn.NewRow();

                foreach (PropertyInfo pi in oProps)
                {
                    // A null property value is written as DBNull.Value, which is how a DataRow
                    // represents a missing value.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value :

                    pi.GetValue(rec, null);
                }

                dtReturn.Rows.Add(dr);
            }

            return dtReturn;
        }
        /// <summary>
        /// 特殊配额导入
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            DataTable dt = null;//Excel表数据
            DataTable dtTmp = new DataTable();
            List<Entity.Dict.Zspqa> zspqaList = new List<Entity.Dict.Zspqa>();
            DataResult<ImportMessage> result = null;
            string filename = Request.Form["fileName"];
            // The file name is checked before the try block, so a rejected name throws without
            // reaching the finally block that deletes a file.
            if (!IsInTempPath(filename))
            {
                throw new ArgumentException("fileName");
            }
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // GetTableByExcel reads the uploaded workbook using the import layout name
                // ZspqaInfoImp, the same name as the downloadable template file.
                dt = GetTableByExcel("ZspqaInfoImp", filename, dt);
                // Rows are grouped on MATERIALNO, WERKSNO and LIFNR, and each group keeps its last
                // row's values. If rows 1 and 3 share those three values, one row results, placed
                // where row 1 stood but carrying row 3's MONTH and dates.
                var rows = from p in dt.AsEnumerable()
                           group p by new
                           {
                               MATERIALNO = p.Field<string>("MATERIALNO"),
                               WERKSNO = p.Field<string>("WERKSNO"),
                               LIFNR = p.Field<string>("LIFNR")
                           } into t
                           select new
                           {
                               MATERIALNO = t.Last().Field<string>("MATERIALNO"),
                               WERKSNO = t.Last().Field<string>("WERKSNO"),
                               LIFNR = t.Last().Field<string>("LIFNR"),
                               MONTH = t.Last().Field<string>("MONTH"),
                               VDATUTXT = t.Last().Field<string>("VDATUTXT"),
                               BDATUTXT = t.Last().Field<string>("BDATUTXT"),
                               InfoError = t.Last().Field<string>("InfoError"),
                           };
                // Clone copies only the schema, so dtTmp starts empty with the same columns as the
                // sheet.
                dtTmp = dt.Clone();
                foreach (var t in rows.ToList())
                {
                    DataRow dr = dtTmp.NewRow();
                    dr["MATERIALNO"] = t.MATERIALNO;
                    dr["WERKSNO"] = t.WERKSNO;
                    dr["LIFNR"] = t.LIFNR;
                    dr["MONTH"] = t.MONTH;
                    dr["VDATUTXT"] = t.VDATUTXT;
                    dr["BDATUTXT"] = t.BDATUTXT;
                    dr["InfoError"] = t.InfoError;
                    dtTmp.Rows.Add(dr);
                }
                // The deduplicated table, not the raw sheet, is what the service receives, so
                // import row numbers refer to dtTmp.
                zspqaList = QMFrameWork.Common.Util.BindHelper.ConvertToList<Entity.Dict.Zspqa>(dtTmp).ToList();
                result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ImportZspqaInfo.ToString(), zspqaList);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                // Error keys are treated as 1-based row numbers in dtTmp, so key 1 writes its
                // message into the InfoError column of row 0.
                if (result.Result.failureNum != 0)
                {
                    foreach (var item in result.Result.Errors)
                    {
                        dtTmp.Rows[item.Key - 1]["InfoError"] = item.Value;
                    }
                    // The error page gets the annotated table and a return URL that reopens the
                    // list with callBack=true, restoring the buffered filter.
                    ImportMessageModel imploModel = new ImportMessageModel();
                    imploModel.InfoName = "ZspqaInfoImp";
                    imploModel.ReturnUrl = "/Zspqa/ZspqaList?callBack=true";
                    imploModel.Message = result.Result;
                    imploModel.ErrorDt = dtTmp;
                    MessageOutputController moc = new MessageOutputController();
                    return moc.OutputImportMessage(imploModel);
                }
                else
                {
                    // With no failures the inserted and updated counts are reported before returning
                    // to the list.
                    SetMessage(result.Msg + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                    return ZspqaList(true);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the uploaded file is removed in every case
                // once the name has passed the temp-path check.
                System.IO.File.Delete(MvcApplication.TempPath + filename);
            }
        }

        /// <summary>
        /// Returns true only when the name, joined to TempPath, resolves to a path strictly inside
        /// that directory. Null or empty names return false.
        /// </summary>
        private static bool IsInTempPath(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string tempPath = MvcApplication.TempPath ?? string.Empty;
            // When TempPath is empty, the current directory serves as the base and the name is
            // resolved on its own.
            string basePath = Path.GetFullPath(tempPath.Length == 0 ? "." : tempPath);
            // Adding a trailing separator means a base such as /tmp/up cannot match /tmp/upload/x
            // by prefix alone.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves ".." segments before the comparison, so a name that climbs out
            // of the directory fails the prefix test. The length test rejects a name that resolves
            // to the directory itself.
            string fullPath = Path.GetFullPath(tempPath.Length == 0 ? fileName : tempPath + fileName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
        }

        [HandleException]
        public ActionResult GetMonthList()
        {
            ComboboxResult tr = new ComboboxResult();
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                // The combobox items follow the dictionary's enumeration order, with the key as ID
                // and the value as the display text.
                ModelDictionaryHandler.TryGetModelDictionary("Month", ref dic);
                foreach (string key in dic.Keys)
                {
                    tr.Add(new QMFrameWork.WebUI.DataSource.ComboboxItem()
                    {
                        ID = key,
                        Text = dic[key],
                    });
                }
                return Content(tr.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
