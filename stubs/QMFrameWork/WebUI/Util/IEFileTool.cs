using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Common.ExcelOperation;
using QMFrameWork.InfoValidate;

namespace QMFrameWork.WebUI.Util
{
    /// <summary>Excel export and import of the pages, by the layouts of IEExcelHelper.</summary>
    public class IEFileTool
    {
        /// <summary>Folder of uploaded files.</summary>
        public static string TempPath { get; set; }

        public ActionResult GetExcelFileResult(string layout, string downloadName, DataTable dt)
        {
            byte[] content = IEExcelHelper.Write(layout, dt);
            return new NamedFileResult(content, downloadName);
        }

        /// <summary>
        /// The file with its download name as RFC 5987 filename*: MVC 3 under Mono writes a
        /// garbled header for longer non-ASCII names.
        /// </summary>
        private class NamedFileResult : FileContentResult
        {
            private readonly string name;

            public NamedFileResult(byte[] content, string name) : base(content, "application/vnd.ms-excel") { this.name = name; }

            public override void ExecuteResult(ControllerContext context)
            {
                context.HttpContext.Response.AddHeader("Content-Disposition", "attachment; filename*=UTF-8''" + System.Uri.EscapeDataString(name));
                base.ExecuteResult(context);
            }
        }

        public DataTable ExcelToDataTable(string layout, string filePath, DataTable dt)
        {
            return IEExcelHelper.Read(layout, filePath, dt);
        }

        /// <summary>
        /// Reads the file as ExcelToDataTable does and gives the faulty rows in errors (empty when
        /// all rows pass); errors is null when the file is not a sheet of this layout.
        /// </summary>
        public DataTable ExcelToDataTable(string layout, string filePath, DataTable dt, ref List<CheckResult> errors)
        {
            bool matched;
            try
            {
                dt = IEExcelHelper.Read(layout, filePath, dt, out matched);
            }
            catch (NPOI.POIFS.FileSystem.OfficeXmlFileException)
            {
                matched = false;
            }
            catch (NPOI.POIFS.FileSystem.NotOLE2FileException)
            {
                matched = false;
            }
            errors = matched ? IEExcelHelper.Check(layout, dt) : null;
            return dt;
        }
    }
}
