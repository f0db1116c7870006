using System.Data;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Common.ExcelOperation;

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
            FileContentResult result = new FileContentResult(content, "application/vnd.ms-excel");
            result.FileDownloadName = downloadName;
            return result;
        }

        public DataTable ExcelToDataTable(string layout, string filePath, DataTable dt)
        {
            return IEExcelHelper.Read(layout, filePath, dt);
        }
    }
}
