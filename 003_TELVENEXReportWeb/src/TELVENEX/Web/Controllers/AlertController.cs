/*
 * Serves the low-stock and high-stock alert query pages: it renders their grid views, returns
 * paged grid data as JSON, imports an Excel list of company/material pairs as a query filter, and
 * exports results to Excel. The page actions (LowerList, UpperList) only configure the grid and
 * point it at GetLowerList or GetUpperList, which do the actual querying. Both query actions and
 * DivGrid copy the bound model into an AlertLowUpInfo and call the same GetAlertLowUp service;
 * GetLowerList and GetUpperList set FLAG to "L" or "U" to pick the alert kind, while DivGrid
 * leaves FLAG as the copy sets it. Session["QueryImport"] is shared state: the page actions reset
 * it to empty, and the import actions fill it with the pairs read from the uploaded file. Query
 * conditions are cached with SetSelectBuffer so that a later call with callBack=true can restore
 * them via TryGetSelectBuffer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.DataSource;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using QMFrameWork.Common.Util;
using QMFrameWork.Common.Serialization;
using TELVENEX.Model.Bus;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web;
using TELVENEX.Entity;
namespace TELVENEX.Web.Controllers
{
    /// <summary>
    /// 高低储劣报警控制器
    /// </summary>
    public class AlertController: QController
    {
        // GET: /Alert/
        /// <summary>
        /// 高低储劣报警查询界面
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        #region 低储报警信息

        /// <summary>
        /// 低储报警界面
        /// </summary>
        /// <param name="callBack">调用标识为true时,调用历史数据</param>
        /// <returns>低储报警界面</returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult LowerList(bool? callBack)
        {
            var model = new PLP.Web.Models.Bus.AlertLowerModel();
            // Opening the page fresh drops any company/material filter left in the session by an
            // earlier Excel import.
            Session["QueryImport"] = "";    //导入数据查询条件
            // When returning to the page, the cached query conditions are restored before the grid
            // settings below are applied, so those settings always override whatever was cached.
            if (callBack == true)
                TryGetSelectBuffer(ref model);
            model.rownumbers = false;
            model.url = "/Alert/GetLowerList";
            model.singleSelect = false;
            // ImmediateSearch false means the grid is not loaded until the user searches; data
            // then comes from the url set above.
            model.ImmediateSearch = false;
            model.checkbox = false;
            return View("LowerList", model);
        }

        /// <summary>
        /// 获取查询的数据
        /// </summary>
        /// <param name="callBack">调用标识为true时,调用历史数据</param>
        /// <returns>查询出的数据界面</returns>
        [HandleException]
        public ActionResult GetLowerList(bool? callBack)
        {
            PLP.Web.Models.Bus.AlertLowerModel model = null;
            DataResult<DataPage> result = null;
            DataPage page = null;
            ServiceAgent client = GetServiceAgent();
            AlertLowUpInfo AlertLowUpInfo = null;
            try
            {

                // The query conditions are bound from the current request; they are either
                // replaced by the cached ones or become the new cache.
                model = GetModel<PLP.Web.Models.Bus.AlertLowerModel>();

                // callBack=true reuses the conditions saved by the last normal search instead of
                // the posted ones; any other value (false or null) caches the posted conditions
                // for later.
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref model);
                }
                else
                {
                    // 缓存查询条件
                    SetSelectBuffer(model);
                }

                // Paging information (page number, size, sort) is taken from the model and passed
                // separately to the service.
                page = GetDataPage(model);
                // Fields are copied by the framework helper from the view model into the service
                // entity; FLAG is then forced so this action only ever returns low-stock alerts.
                AlertLowUpInfo = CopyToModel<AlertLowUpInfo, PLP.Web.Models.Bus.AlertLowerModel>(model);
                AlertLowUpInfo.FLAG = "L";
                // GetAlertLowUp returns a DataResult whose Ex carries any service-side failure
                // instead of throwing, so it is checked explicitly before the result is used.
                result = client.InvokeServiceFunction<DataResult<DataPage>>(BusService.GetAlertLowUp.ToString(), AlertLowUpInfo, page);
                if (result.Ex != null)
                    throw result.Ex;
                DateGridResult<AlertLowUpInfo> grid = new DateGridResult<AlertLowUpInfo>();
                // Total is the full record count across all pages, not the row count of this page,
                // so the grid can show the right number of pages.
                grid.Total = result.Result.RecordCount;
                // The page rows come back as a JSON string in Result.Result and are deserialized
                // into typed rows before being re-serialized in the grid's JSON format.
                grid.Rows =
                    JsonConvertHelper.GetDeserialize<List<AlertLowUpInfo>>(result.Result.Result.ToString());
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 高储报警信息

        /// <summary>
        /// 高储报警界面
        /// </summary>
        /// <param name="callBack">调用标识为true时,调用历史数据</param>
        /// <returns>高储报警界面</returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult UpperList(bool? callBack)
        {
            var model = new PLP.Web.Models.Bus.AlertUpperModel();
            Session["QueryImport"] = "";    //导入数据查询条件
            if (callBack == true)
                TryGetSelectBuffer(ref model);
            model.rownumbers = false;
            model.singleSelect = false;
            model.ImmediateSearch = false;
            model.checkbox = false;
            model.url = "/Alert/GetUpperList";
            return View("UpperList", model);
        }

        /// <summary>
        /// 获取查询的数据
        /// </summary>
        /// <param name="callBack">调用标识为true时,调用历史数据</param>
        /// <returns>查询出的数据界面</returns>
        [HandleException]
        public ActionResult GetUpperList(bool? callBack)
        {
            PLP.Web.Models.Bus.AlertUpperModel model = null;
            DataResult<DataPage> result = null;
            DataPage page = null;
            ServiceAgent client = GetServiceAgent();
            AlertLowUpInfo AlertLowUpInfo = null;
            try
            {
                // Same flow as GetLowerList, but bound to the high-stock model.
                model = GetModel<PLP.Web.Models.Bus.AlertUpperModel>();

                if (callBack == true)
                {
                    TryGetSelectBuffer(ref model);
                }
                else
                {
                    // 缓存查询条件
                    SetSelectBuffer(model);
                }

                page = GetDataPage(model);
                AlertLowUpInfo = CopyToModel<AlertLowUpInfo, PLP.Web.Models.Bus.AlertUpperModel>(model);
                // "U" selects high-stock alerts from the shared GetAlertLowUp service.
                AlertLowUpInfo.FLAG = "U";
                result = client.InvokeServiceFunction<DataResult<DataPage>>(BusService.GetAlertLowUp.ToString(), AlertLowUpInfo, page);
                if (result.Ex != null)
                    throw result.Ex;
                DateGridResult<AlertLowUpInfo> grid = new DateGridResult<AlertLowUpInfo>();
                grid.Total = result.Result.RecordCount;
                grid.Rows =
                    JsonConvertHelper.GetDeserialize<List<AlertLowUpInfo>>(result.Result.Result.ToString());
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion
        /// <summary>
        /// 根据传入的信息获取数据
        /// </summary>
        /// <param name="model">传入的查询条件对象</param>
        /// <returns>Json数据</returns>
        [HandleException]
        [HttpPost]
        public ActionResult DivGrid(PLP.Web.Models.Bus.ALertModel model)
        {
            DataResult<DataPage> result = null;
            DataPage page = null;
            ServiceAgent client = GetServiceAgent();
            AlertLowUpInfo AlertLowUpInfo = null;
            try
            {
                // Unlike the list actions, DivGrid neither reads nor writes the cached conditions
                // and sets no FLAG, so the alert kind depends only on what the posted model
                // carries.
                page = GetDataPage(model);
                AlertLowUpInfo = CopyToModel<AlertLowUpInfo, PLP.Web.Models.Bus.ALertModel>(model);
                result = client.InvokeServiceFunction<DataResult<DataPage>>(BusService.GetAlertLowUp.ToString(), AlertLowUpInfo, page);
                if (result.Ex != null)
                    throw result.Ex;
                DateGridResult<AlertLowUpInfo> grid = new DateGridResult<AlertLowUpInfo>();
                grid.Total = result.Result.RecordCount;
                grid.Rows =
                    JsonConvertHelper.GetDeserialize<List<AlertLowUpInfo>>(result.Result.Result.ToString());
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 导入导出

        /// <summary>
        /// 下载模版
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            // The template is served from the Temp folder under the application base directory as
            // AlertLowUp.xls; the download name is URL-encoded so the non-ASCII file name survives
            // in the response header.
            try
            {
                //模版路径
                string path = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                //模版文件名
                string templateName = "AlertLowUp" + ".xls";
                //返回模版文件
                return new FilePathResult(path + templateName, "application/vnd.ms-excel")
                {
                    FileDownloadName = Url.Encode("高低储报警查询导入模板.xls")
                };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 低储导入信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcelLow()
        {
            DataTable dt = null; DataTable dtErrorMsg = new DataTable(); var BFlowIDs = new List<AlertLowUpInfo>();
            DataResult<ImportMessage> result = null;
            const string templateName = "AlertLowUp";
            // fileName names an already-uploaded file in the temp folder; it is resolved and
            // checked before anything else happens.
            var fullPath = Request.Form["fileName"];
            // This runs before the try, so a rejected name throws the 400 error without reaching
            // the finally block that deletes the file.
            var tempFilePath = GetTempFilePath(fullPath);
            ServiceAgent client = GetServiceAgent();
            try
            {

                // The sheet is read using the AlertLowUp template definition; the resulting table
                // is expected to contain CORPCODE, MATERIALNO and InfoError columns.
                dt = GetTableByExcel(templateName, fullPath, dt);
                // Rows are collapsed by company code plus material number, so duplicate pairs in
                // the file count once; the InfoError kept is the one from the last row of each
                // group.
                var errors = from t in dt.AsEnumerable()
                             group t by new
                                 {
                                     CORPCODE = t.Field<string>("CORPCODE"),
                                     MATERIALNO = t.Field<string>("MATERIALNO")
                                 } into g
                                 select new
                                 {
                                     CORPCODE = g.Key.CORPCODE,
                                     MATERIALNO = g.Key.MATERIALNO,
                                     InfoError = g.Last().Field<string>("InfoError")
                                 };
                // Clone copies only the column structure, so dtErrorMsg starts empty and ends with
                // one row per distinct pair.
                dtErrorMsg = dt.Clone();
                foreach (var item in errors.ToList())
                {
                    var dr = dtErrorMsg.NewRow();
                    dr["CORPCODE"] = item.CORPCODE;
                    dr["MATERIALNO"] = item.MATERIALNO;
                    dr["InfoError"] = item.InfoError;
                    dtErrorMsg.Rows.Add(dr);
                }
                BFlowIDs = BindHelper.ConvertToList<AlertLowUpInfo>(dtErrorMsg).ToList();

                var info = new PLP.Web.Models.Bus.AlertLowerModel();
                string code = ""; ;
                // The pairs are joined into one string in the form "company,material;". For
                // example, rows (C1,M1), (C1,M1), (C2,M2) give "C1,M1;C2,M2;". Pairs with an empty
                // company or material are left out.
                foreach (var item in BFlowIDs)
                {
                    if (string.IsNullOrEmpty(item.CORPCODE) || string.IsNullOrEmpty(item.MATERIALNO))
                        continue;
                    code += item.CORPCODE + "," + item.MATERIALNO + ";";
                }
                // Cached query conditions are restored first so that other filters from the last
                // search carry over into the imported view.
                TryGetSelectBuffer(ref info);
                // When the file yields at least one pair, the single company, material and line
                // filters are blanked so the imported list alone decides which items are shown;
                // with no usable pairs the cached filters stay as they were.
                if (!string.IsNullOrEmpty(code))
                {
                    info.CORPID = "";
                    info.CORPCODE = "";
                    info.MATERIALID = "";
                    info.MATERIALNO = "";
                    info.LINEID = "";
                    info.LINENO = "";
                }
                info.QueryImport = code;
                // Storing the list in the session as well as on the model keeps the import filter
                // in place until LowerList or UpperList is opened again, which resets it.
                Session["QueryImport"] = code;
                info.rownumbers = false;
                info.url = "/Alert/GetLowerList";
                return View("LowerList", info);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The uploaded file is deleted whether the import succeeds or fails, so each
                // upload can be imported only once.
                System.IO.File.Delete(tempFilePath);
            }
        }

        /// <summary>
        /// 获取临时目录下导入文件的完整路径
        /// </summary>
        /// <param name="fileName">导入文件名</param>
        /// <returns>完整路径</returns>
        private static string GetTempFilePath(string fileName)
        {
            string tempPath = MvcApplication.TempPath;
            // The base folder is the configured temp path made absolute, or the current directory
            // when no temp path is set.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(tempPath) ? "." : tempPath);
            // A trailing separator is added so the prefix test below matches only paths inside the
            // folder and not a sibling whose name merely starts the same way.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // Full resolution collapses ".." segments; with a temp path of "Temp\" and a name of
            // "..\a.xls", the result points at a.xls beside the Temp folder.
            string filePath = Path.GetFullPath(tempPath + fileName);
            // Any name that resolves outside the base folder fails this case-insensitive prefix
            // test and the request ends with HTTP 400.
            if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new HttpException(400, "Invalid file name.");
            return filePath;
        }

        /// <summary>
        /// 导入高储信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcelUp()
        {
            DataTable dt = null; DataTable dtErrorMsg = new DataTable(); var BFlowIDs = new List<AlertLowUpInfo>();
            DataResult<ImportMessage> result = null;
            const string templateName = "AlertLowUp";
            var fullPath = Request.Form["fileName"];
            var tempFilePath = GetTempFilePath(fullPath);
            ServiceAgent client = GetServiceAgent();
            try
            {

                // Same import steps as ImportExcelLow, using the same AlertLowUp template.
                dt = GetTableByExcel(templateName, fullPath, dt);
                var errors = from t in dt.AsEnumerable()
                             group t by new
                             {
                                 CORPCODE = t.Field<string>("CORPCODE"),
                                 MATERIALNO = t.Field<string>("MATERIALNO")
                             } into g
                             select new
                             {
                                 CORPCODE = g.Key.CORPCODE,
                                 MATERIALNO = g.Key.MATERIALNO,
                                 InfoError = g.Last().Field<string>("InfoError")
                             };
                dtErrorMsg = dt.Clone();
                foreach (var item in errors.ToList())
                {
                    var dr = dtErrorMsg.NewRow();
                    dr["CORPCODE"] = item.CORPCODE;
                    dr["MATERIALNO"] = item.MATERIALNO;
                    dr["InfoError"] = item.InfoError;
                    dtErrorMsg.Rows.Add(dr);
                }
                BFlowIDs = BindHelper.ConvertToList<AlertLowUpInfo>(dtErrorMsg).ToList();

                // Only the model type differs here; the pair list is built and applied exactly as
                // for low stock.
                var info = new PLP.Web.Models.Bus.AlertUpperModel();
                string code = ""; ;
                foreach (var item in BFlowIDs)
                {
                    if (string.IsNullOrEmpty(item.CORPCODE) || string.IsNullOrEmpty(item.MATERIALNO))
                        continue;
                    code += item.CORPCODE + "," + item.MATERIALNO + ";";
                }
                TryGetSelectBuffer(ref info);
                if (!string.IsNullOrEmpty(code))
                {
                    info.CORPID = "";
                    info.CORPCODE = "";
                    info.MATERIALID = "";
                    info.MATERIALNO = "";
                    info.LINEID = "";
                    info.LINENO = "";
                }
                info.QueryImport = code;
                Session["QueryImport"] = code;
                info.rownumbers = false;
                // The re-rendered high-stock list points its grid at GetUpperList, which applies
                // FLAG "U".
                info.url = "/Alert/GetUpperList";
                return View("UpperList", info);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                System.IO.File.Delete(tempFilePath);
            }
        }

        /// <summary>
        /// 导出低储信息至EXCEL
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleErrorAttribute]
        public ActionResult ExportExcelLow()
        {
            // selectKey holds the keys of the rows chosen in the grid; it is passed to the service
            // as SELECTID along with the current filter fields.
            var query = Request.Form["selectKey"];
            PLP.Web.Models.Bus.AlertLowerModel model = null;
            AlertLowUpInfo AlertLowUpInfo = null;
            DataTable dt = null;
            ServiceAgent client = GetServiceAgent();

            try
            {
                model = GetModel<PLP.Web.Models.Bus.AlertLowerModel>();
                AlertLowUpInfo = CopyToModel<AlertLowUpInfo, PLP.Web.Models.Bus.AlertLowerModel>(model);
                AlertLowUpInfo.SELECTID = query;
                AlertLowUpInfo.FLAG = "L";
                // ExpAlertLUp returns a plain DataTable rather than a DataResult, so there is no
                // Ex field to check here.
                dt = client.InvokeServiceFunction<DataTable>(BusService.ExpAlertLUp.ToString(), AlertLowUpInfo);
                var ieFileTool = new IEFileTool();
                // "LowExp" names the export layout used by IEFileTool; the second argument is the
                // file name offered to the browser.
                return ieFileTool.GetExcelFileResult("LowExp", "低储导出信息.xls", dt);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出高储信息至EXCEL
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleErrorAttribute]
        public ActionResult ExportExcelUp()
        {
            var query = Request.Form["selectKey"];
            PLP.Web.Models.Bus.AlertUpperModel model = null;
            AlertLowUpInfo AlertLowUpInfo = null;
            DataTable dt = null;
            ServiceAgent client = GetServiceAgent();

            try
            {
                model = GetModel<PLP.Web.Models.Bus.AlertUpperModel>();
                AlertLowUpInfo = CopyToModel<AlertLowUpInfo, PLP.Web.Models.Bus.AlertUpperModel>(model);
                AlertLowUpInfo.SELECTID = query;
                AlertLowUpInfo.FLAG = "U";
                // "U" makes the export service return high-stock alerts; the "UpExp" layout below
                // is used to write them.
                dt = client.InvokeServiceFunction<DataTable>(BusService.ExpAlertLUp.ToString(), AlertLowUpInfo);
                var ieFileTool = new IEFileTool();
                return ieFileTool.GetExcelFileResult("UpExp", "高储导出信息.xls", dt);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
