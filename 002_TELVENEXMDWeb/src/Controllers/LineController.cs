/*
 * Maintains Line records: list, edit, save, delete, and Excel export and import, each handing the
 * data work to the dictionary service through a ServiceAgent. LineList renders the grid and points
 * it at GetList, and GetList stores the posted filter in the select buffer. Actions that finish by
 * calling LineList(true), namely delete and a clean import, restore that filter so the grid
 * reloads with the same query. Edit and save run in a child window, and a successful save returns
 * script that refreshes the parent list and closes the window. Import file names must pass
 * IsInTempPath before anything is read, and the uploaded file is deleted afterwards.
 */
namespace TELVENEX.MD.Web.Controllers
{
    using TELVENEX.Common.Web.Controllers;
    using TELVENEX.Common.Web.Models;
    using TELVENEX.Entity;
    using TELVENEX.MD.Entity.BaseObject;
    using TELVENEX.MD.Entity.Dict;
    using TELVENEX.MD.Entity.Query;
    using TELVENEX.MD.Web;
    using TELVENEX.MD.Web.Models.Dict;
    using TELVENEX.ServicesAgent;
    using QMFrameWork.Common.Serialization;
    using QMFrameWork.Common.Util;
    using QMFrameWork.Data;
    using QMFrameWork.InfoValidate;
    using QMFrameWork.WebUI;
    using QMFrameWork.WebUI.Attribute;
    using QMFrameWork.WebUI.DataSource;
    using QMFrameWork.WebUI.Util;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    public class LineController : QController
    {
        public ActionResult Index()
        {
            return View();
        }

        [HandleException]
        public ActionResult LineEdit()
        {
            // An empty or missing LineID leaves a blank model for creating a new line. Otherwise
            // the stored line is fetched by its ID and copied into the model.
            LineModel model = new LineModel();
            string lineId = base.Request.Params["LineID"];
            Line p = new Line();
            ServiceAgent serviceAgent = base.GetServiceAgent();
            try
            {
                if (!string.IsNullOrEmpty(lineId))
                {
                    p.LINEID = lineId;
                    p = serviceAgent.InvokeServiceFunction<Line>(DictService.GetLineInfo.ToString(), new object[] { p });
                    model = base.CopyToModel<LineModel, Line>(p);
                }
                return View(model);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult SingleTableSave(LineModel saveModel)
        {
            Line entity = null;
            ServiceAgent serviceAgent = base.GetServiceAgent();
            int saveResult = 0;
            try
            {
                entity = base.CopyToModel<Line, LineModel>(saveModel);
                // A missing LINEID marks a new record, so it is inserted; otherwise the existing
                // record is updated. Both service calls return -1 when the line number already
                // exists under the same warehouse, and the form is then shown again with the
                // posted values and that message.
                if (string.IsNullOrEmpty(entity.LINEID))
                {
                    saveResult = serviceAgent.InvokeServiceFunction<int>(DictService.InsertLine.ToString(), new object[] { entity });
                    if (saveResult == -1)
                    {
                        base.SetMessage("同仓库下此路线编号已存在！");
                        return View("LineEdit", saveModel);
                    }
                }
                else
                {
                    saveResult = serviceAgent.InvokeServiceFunction<int>(DictService.UpdateLine.ToString(), new object[] { entity });
                    if (saveResult == -1)
                    {
                        base.SetMessage("同仓库下此路线编号已存在！");
                        return View("LineEdit", saveModel);
                    }
                }
                // On success the returned script reloads the parent's list, shows the save message
                // from the resources and closes the edit window.
                return base.GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult SingleTableDelete()
        {
            string selectKey = base.Request.Form["selectKey"];
            ServiceAgent serviceAgent = base.GetServiceAgent();
            DataResult<int> result = null;
            try
            {
                // selectKey is passed to the service unchanged. An empty Msg in the result means
                // the delete succeeded and a generic success message is shown; otherwise the
                // service's own text is shown.
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.DeleteLine.ToString(), new object[] { selectKey });
                if (string.IsNullOrEmpty(result.Msg))
                {
                    base.SetMessage("删除成功");
                }
                else
                {
                    base.SetMessage(result.Msg);
                }
                return this.LineList(true);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HandleException]
        public ActionResult LineList(bool? callBack)
        {
            LineModel model = new LineModel();
            // This is true only when callBack is true. False or missing both skip restoring the
            // buffer, unlike BESIController, where any value restores it.
            if (callBack.GetValueOrDefault() && callBack.HasValue)
            {
                base.TryGetSelectBuffer(ref model);
            }
            model.rownumbers = false;
            model.url = "/Line/GetList";
            return View("LineList", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<LineModel> list = new List<LineModel>();
            LineModel model = null;
            DataPage page = null;
            ServiceAgent serviceAgent = base.GetServiceAgent();
            Line p = null;
            DataResult<DataPage> result = null;
            try
            {
                model = base.GetModel<LineModel>();
                // A callback reload reuses the buffered conditions. Any other request saves the
                // posted ones, which later LineList(true) and GetList(true) calls restore.
                if (callBack.GetValueOrDefault() && callBack.HasValue)
                {
                    base.TryGetSelectBuffer(ref model);
                }
                else
                {
                    base.SetSelectBuffer<LineModel>(model);
                }
                page = base.GetDataPage(model);
                p = base.CopyToModel<Line, LineModel>(model);
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetLineList.ToString(), new object[] { p, page });
                // A failure reported inside the result is rethrown here instead of building a grid
                // from it.
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                DateGridResult<Line> gridResult = new DateGridResult<Line>();
                gridResult.Total = result.Result.RecordCount;
                gridResult.Rows = JsonConvertHelper.GetDeserialize<List<Line>>(result.Result.Result.ToString());
                return base.Content(gridResult.GetJsonSource());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            LineModel model = null;
            Line p = null;
            DataTable table = new DataTable();
            ServiceAgent serviceAgent = base.GetServiceAgent();
            string selectKey = base.Request.Form["selectKey"];
            try
            {
                model = base.GetModel<LineModel>();
                p = base.CopyToModel<Line, LineModel>(model);
                // The export fetches every line matching the posted filter. When selectKey is
                // present, it narrows that set to the chosen rows.
                table = serviceAgent.InvokeServiceFunction<DataTable>(DictService.GetLineExportData.ToString(), new object[] { p });
                if (!string.IsNullOrEmpty(selectKey))
                {
                    DataView view = new DataView(table);
                    string rowFilter = "";
                    char[] separator = ":".ToCharArray();
                    // Builds an OR filter over the colon-separated IDs, doubling single quotes so
                    // that an ID cannot end the string literal. For selectKey "A:B" the loop
                    // yields " LINEID='A' or LINEID='B' or", and removing the last two characters
                    // drops the trailing "or".
                    foreach (string lineId in selectKey.Split(separator))
                    {
                        rowFilter = rowFilter + " LINEID='" + lineId.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    view.RowFilter = rowFilter;
                    table = view.ToTable();
                }
                IEFileTool tool = new IEFileTool();
                // Builds the downloadable workbook from the filtered table using the "Line" export
                // layout.
                return tool.GetExcelFileResult("Line", "路线信息.xls", table);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string fileName = base.Request.Form["fileName"];
            // The check runs before the try block, so a rejected name throws without reaching the
            // finally block that deletes the file.
            if (!IsInTempPath(fileName))
            {
                throw new ArgumentException("fileName");
            }
            ServiceAgent serviceAgent = base.GetServiceAgent();
            ImportMessage message = new ImportMessage();
            List<Line> invokeParam = new List<Line>();
            DataResult<ImportMessage> result = null;
            DataTable dt = new DataTable();
            try
            {
                new IEFileTool();
                DataTable excelTable = null;
                excelTable = base.GetTableByExcel("Line", fileName, excelTable);
               
                // Rows that share the same LINENO and CORPID collapse into one, keeping LINENAME,
                // REMARK and InfoError from the last such row in the sheet. For example, two rows
                // with LINENO L1 and CORPID C1 named "North" then "South" are imported once, as
                // "South".
                var groupedRows =
                    from m in
                        from t in excelTable.AsEnumerable()
                        group t by new {LINENO= t.Field<string>("LINENO"), CORPID =t.Field<string>("CORPID")}
                        
                    select new {m.Key.LINENO, m.Key.CORPID, LINENAME=m.Last().Field<string>("LINENAME"),
                    REMARK = m.Last().Field<string>("REMARK"),

                    InfoError = m.Last().Field<string>("InfoError")};

                // Clone copies only the columns, so dt holds exactly the deduplicated rows, in the
                // order each key first appeared. Error row numbers from the service are applied to
                // this table, not to the original sheet.
                dt = excelTable.Clone();
                foreach (var m in groupedRows.ToList())
                {
                    DataRow dr = dt.NewRow();
                    dr["LINENAME"] = m.LINENAME;
                    dr["LINENO"] = m.LINENO;
                    dr["CORPID"] = m.CORPID;
                    dr["REMARK"] = m.REMARK;
                    dr["InfoError"] = m.InfoError;
                    dt.Rows.Add(dr);
                }
                invokeParam = BindHelper.ConvertToList<Line>(dt).ToList();
                result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ImportLine.ToString(), new object[] { invokeParam });
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                // If any row failed, each error's 1-based Key marks the InfoError cell of the
                // matching dt row. The whole table then goes to the import message page, with a
                // return link that reloads the list using its buffered filter.
                if (result.Result.failureNum != 0)
                {
                    foreach (RowError error in result.Result.Errors)
                    {
                        dt.Rows[error.Key - 1]["InfoError"] = error.Value;
                    }
                    ImportMessageModel model = new ImportMessageModel {
                        InfoName = "Line",
                        ReturnUrl = "/Line/LineList?callBack=true",
                        Message = result.Result,
                        ErrorDt = dt
                    };
                    return new MessageOutputController().OutputImportMessage(model);
                }
                // A clean import shows the resource text for the result code, followed by the
                // counts of inserted and updated lines, then re-renders the list with the buffered
                // filter.
                base.SetMessage(base.GetResourceValueByCode(result.MsgCode) + "，如下：<br/>" + "新增" + result.Result.insertNum + "条，" + "更新" + result.Result.updateNum + "条");
                return this.LineList(true);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // This runs on success, on exceptions and on early returns alike, so the uploaded
                // file is removed once the path check has passed.
                System.IO.File.Delete(MvcApplication.TempPath + fileName);
            }
        }

        private static bool IsInTempPath(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string tempPath = MvcApplication.TempPath ?? string.Empty;
            // The base is the full temp directory with exactly one trailing separator, so a prefix
            // match cannot accept a sibling folder such as tmp2 when the base is tmp. An empty
            // TempPath falls back to the current directory.
            string basePath = Path.GetFullPath(tempPath.Length == 0 ? "." : tempPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Any .. segments are resolved before the comparison. With TempPath C:\tmp\, the name
            // ..\x.xls becomes C:\x.xls, which lacks the C:\tmp\ prefix and is rejected. The name
            // is appended as plain text, so TempPath must end with a separator for names inside it
            // to pass.
            string fullPath = Path.GetFullPath(tempPath + fileName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // Serves the fixed Line.xls template from the Temp folder under the application's
                // base directory. The download name is URL-encoded before it is passed to File.
                string templatePath = AppDomain.CurrentDomain.BaseDirectory + @"Temp/";
                return base.File(templatePath + "Line.xls", "application/vnd.ms-excel", base.Url.Encode("路线信息导入模板.xls"));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
