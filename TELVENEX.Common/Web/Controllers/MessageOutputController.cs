/*
 * Builds a standalone HTML page that reports a failed Excel import, and returns it as UTF-8
 * content instead of rendering a view. The object overload copies four properties by name, through
 * reflection, into an ImportMessageModel and passes it to the typed overload. The typed overload
 * writes the heading, the import counts, a grid of the imported rows with captions from the Excel
 * layout, and a link back. Model text is HTML-encoded before it is written. The closing script
 * asks the parent frame, when there is one, to close its progress indicator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Common.ExcelOperation;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;

namespace TELVENEX.Common.Web.Controllers
{
    /// <summary>Pages that report the outcome of an action; the controllers create it and return its result.</summary>
    public class MessageOutputController : Controller
    {
        /// <summary>
        /// The import-message page: the counts of the import, every imported row with its error
        /// (column InfoError) under the captions of the Excel layout InfoName, and a link back to
        /// ReturnUrl.
        /// </summary>
        public ActionResult OutputImportMessage(ImportMessageModel model)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>导入信息</title>");
            sb.Append("<link href=\"/Content/site.css\" rel=\"stylesheet\" /><script src=\"/Scripts/qm.js\" type=\"text/javascript\"></script></head><body><div class=\"q-main\" style=\"margin-left:0\">");
            sb.Append("<h3>导入失败：" + Encode(model.InfoName) + "</h3>");
            ImportMessage message = model.Message;
            if (message != null)
                sb.Append("<div id=\"q-msg\">新增" + message.insertNum + "条，更新" + message.updateNum + "条，失败" + message.failureNum + "条。请改正后重新导入。</div>");
            DataTable dt = model.ErrorDt;
            if (dt != null)
            {
                // When a column has no caption in the layout, the header shows its raw ColumnName.
                // The InfoError column always gets the fixed error heading instead.
                Dictionary<string, string> captions = Captions(model.InfoName);
                sb.Append("<table class=\"q-grid\"><tr><th>行</th>");
                foreach (DataColumn col in dt.Columns)
                {
                    string caption;
                    sb.Append("<th>" + Encode(col.ColumnName == "InfoError" ? "错误信息" : captions.TryGetValue(col.ColumnName, out caption) ? caption : col.ColumnName) + "</th>");
                }
                sb.Append("</tr>");
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    DataRow row = dt.Rows[r];
                    // A row is coloured red only when the table has an InfoError column and that
                    // row's value is non-empty. DBNull converts to an empty string, so it counts
                    // as no error.
                    bool failed = dt.Columns.Contains("InfoError") && !string.IsNullOrEmpty(Convert.ToString(row["InfoError"]));
                    // The first cell numbers the rows from 1 in table order, so row index 0 is
                    // shown as 1.
                    sb.Append("<tr" + (failed ? " style=\"color:#c00\"" : "") + "><td>" + (r + 1) + "</td>");
                    foreach (DataColumn col in dt.Columns)
                        sb.Append("<td>" + Encode(Convert.ToString(row[col])) + "</td>");
                    sb.Append("</tr>");
                }
                sb.Append("</table>");
            }
            if (!string.IsNullOrEmpty(model.ReturnUrl))
                sb.Append("<p><a href=\"" + HttpUtility.HtmlAttributeEncode(model.ReturnUrl) + "\">返回</a></p>");
            sb.Append("</div><script type=\"text/javascript\">if (window.parent && window.parent !== window && window.parent._closeProgress) window.parent._closeProgress();</script></body></html>");
            return new ContentResult() { Content = sb.ToString(), ContentType = "text/html", ContentEncoding = Encoding.UTF8 };
        }

        /// <summary>
        /// The same page for an app's own import model (InfoName, ReturnUrl, Message, ErrorDt read
        /// by name).
        /// </summary>
        public ActionResult OutputImportMessage(object model)
        {
            ImportMessageModel common = new ImportMessageModel();
            if (model != null)
            {
                Type type = model.GetType();
                // Read gives null for a missing property, and "as" also turns a value of another
                // type into null. A model that matches nothing therefore gets a page with only the
                // heading and the closing script.
                common.InfoName = Read(type, model, "InfoName") as string;
                common.ReturnUrl = Read(type, model, "ReturnUrl") as string;
                common.Message = Read(type, model, "Message") as ImportMessage;
                common.ErrorDt = Read(type, model, "ErrorDt") as DataTable;
            }
            return OutputImportMessage(common);
        }

        private static object Read(Type type, object model, string name)
        {
            PropertyInfo p = type.GetProperty(name);
            return p == null ? null : p.GetValue(model, null);
        }

        /// <summary>The captions of the Excel layout's columns by column name; none when the layout is missing.</summary>
        private static Dictionary<string, string> Captions(string layout)
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(layout)) return captions;
            // Only a missing layout file is caught. Any other exception from GetColumns reaches
            // the caller. When a key repeats, the later caption replaces the earlier one.
            try
            {
                string sheetName;
                foreach (KeyValuePair<string, string> col in IEExcelHelper.GetColumns(layout, out sheetName))
                    captions[col.Key] = col.Value;
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            return captions;
        }

        private static string Encode(string text)
        {
            // Null text becomes an empty string, so null cells and a null InfoName render as empty
            // instead of throwing.
            return HttpUtility.HtmlEncode(text ?? "");
        }
    }
}
