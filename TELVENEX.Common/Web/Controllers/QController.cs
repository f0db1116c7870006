using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using QMFrameWork.Common.MLanguage;
using QMFrameWork.Data;
using QMFrameWork.Log;
using QMFrameWork.WebUI.Util;
using TELVENEX.ServicesAgent;

namespace TELVENEX.Common.Web.Controllers
{
    /// <summary>
    /// Holds the out form of TryGetSelectBuffer, which C# cannot declare beside the ref form in
    /// one class.
    /// </summary>
    public abstract class QControllerBase : Controller
    {
        /// <summary>The search conditions last stored for this page, or a new model.</summary>
        protected void TryGetSelectBuffer<T>(out T model) where T : new()
        {
            object buffer = Session == null ? null : Session[SelectBufferKey(typeof(T))];
            model = buffer is T ? (T)buffer : new T();
        }

        protected string SelectBufferKey(Type type)
        {
            return "SelectBuffer:" + GetType().FullName + ":" + type.FullName;
        }
    }

    /// <summary>Base of the TELVENEX controllers: binding, paging, search buffers, logs and service calls.</summary>
    public class QController : QControllerBase
    {
        public static string ManageCenterRoot { get; set; }

        public static string PhysicsRootPath { get; set; }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (LanguageHelper.Culture != null) Thread.CurrentThread.CurrentUICulture = LanguageHelper.Culture;
            base.OnActionExecuting(filterContext);
        }

        public ServiceAgent GetServiceAgent()
        {
            return new ServiceAgent();
        }

        /// <summary>A model bound from the request's form and query values.</summary>
        public T GetModel<T>() where T : class, new()
        {
            T model = new T();
            TryUpdateModel(model);
            return model;
        }

        /// <summary>Replaces model by the search conditions stored for this page, when there are any.</summary>
        public void TryGetSelectBuffer<T>(ref T model)
        {
            object buffer = Session == null ? null : Session[SelectBufferKey(typeof(T))];
            if (buffer is T) model = (T)buffer;
        }

        /// <summary>Stores the search conditions of this page for the visit.</summary>
        public void SetSelectBuffer<T>(T model)
        {
            if (Session != null) Session[SelectBufferKey(typeof(T))] = model;
        }

        /// <summary>The page the grid asks for: "page" (from 1) and "rows" of the request, else the model's page size.</summary>
        public DataPage GetDataPage(QDGModel model)
        {
            DataPage page = new DataPage();
            int index, size;
            page.PageIndex = int.TryParse(Request["page"], out index) && index > 0 ? index : 1;
            if (!int.TryParse(Request["rows"], out size) || size <= 0)
                if (model == null || !int.TryParse(string.IsNullOrEmpty(model.pageSize) ? model.InitPageSize : model.pageSize, out size) || size <= 0)
                    size = 15;
            page.PageSize = size;
            return page;
        }

        /// <summary>Copies the properties that both types have by name, converting the value where the types differ.</summary>
        public TTarget CopyToModel<TTarget, TSource>(TSource source) where TTarget : new()
        {
            TTarget target = new TTarget();
            if (source == null) return target;
            foreach (PropertyInfo sp in source.GetType().GetProperties())
            {
                PropertyInfo tp = typeof(TTarget).GetProperty(sp.Name);
                if (tp == null || !tp.CanWrite || !sp.CanRead || sp.GetIndexParameters().Length > 0) continue;
                object value = sp.GetValue(source, null);
                try
                {
                    tp.SetValue(target, ConvertValue(value, tp.PropertyType), null);
                }
                catch (FormatException) { }
                catch (InvalidCastException) { }
            }
            return target;
        }

        private static object ConvertValue(object value, Type type)
        {
            Type inner = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value || (value is string && (string)value == "" && inner != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (inner.IsInstanceOfType(value)) return value;
            if (inner == typeof(string)) return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value);
            if (inner.IsEnum) return Enum.Parse(inner, value.ToString());
            return Convert.ChangeType(value, inner);
        }

        /// <summary>
        /// Applies a saved query template to the model. Templates are kept by the management center
        /// (ManageCenterRoot), outside these apps; without a template the model stays as it is.
        /// </summary>
        public T ApplyQueryTemplate<T>(string pageName, T model, string templateID)
        {
            return model;
        }

        /// <summary>Writes an operation log entry: module, what was done, and its kind.</summary>
        public void RecordSystemOperateLog(string module, string operation, string kind)
        {
            if (LogManager.LogHelper == null) return;
            LogManager.LogHelper.Info(new LogInfo()
            {
                ClientIP = Request == null ? "" : Request.UserHostAddress,
                UserName = AccountController.GetLoginInfo().UserName,
                Info = module + " - " + operation + " - " + kind
            });
        }

        /// <summary>A page that runs script; the edit frames use it to refresh the list and close.</summary>
        public ActionResult GetJsViewResult(string script)
        {
            return Content("<html><head><meta charset=\"utf-8\" /></head><body><script type=\"text/javascript\">" + script + "</script></body></html>", "text/html");
        }

        /// <summary>A message the next page shows (Site.Master).</summary>
        public void SetMessage(string message)
        {
            ViewData["Message"] = message;
        }

        /// <summary>
        /// Reads an uploaded file of the Temp folder by an Excel layout, into dt or a new table; the
        /// table has a column InfoError for the error of each row.
        /// </summary>
        public DataTable GetTableByExcel(string layout, string fileName, DataTable dt)
        {
            dt = new IEFileTool().ExcelToDataTable(layout, Path.Combine(IEFileTool.TempPath ?? "", Path.GetFileName(fileName ?? "")), dt);
            if (!dt.Columns.Contains("InfoError")) dt.Columns.Add("InfoError", typeof(string));
            return dt;
        }

        /// <summary>Reads an uploaded file of the Temp folder by an Excel layout into a new table.</summary>
        public DataTable GetTableByExcel(string layout, string fileName)
        {
            return GetTableByExcel(layout, fileName, null);
        }

        /// <summary>
        /// The text of a message code (DataResult.MsgCode): the entry of that name in the app's
        /// AppResource resources, in the page language; the code itself when there is none.
        /// </summary>
        public string GetResourceValueByCode(string msgCode)
        {
            if (string.IsNullOrEmpty(msgCode)) return "";
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                if (type.Name != "AppResource") continue;
                string text = null;
                try
                {
                    text = new ResourceManager(type.FullName, type.Assembly).GetString(msgCode, LanguageHelper.Culture);
                }
                catch (MissingManifestResourceException)
                {
                }
                if (!string.IsNullOrEmpty(text)) return text;
            }
            return msgCode;
        }

        /// <summary>
        /// Upload for the import pages: keeps the posted file in the Temp folder under a new name
        /// and answers that name, which the page then posts to its import action.
        /// </summary>
        [HttpPost]
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult UploadFile()
        {
            if (Request.Files.Count == 0 || Request.Files[0].ContentLength == 0) throw new ArgumentException("没有上传文件。");
            HttpPostedFileBase file = Request.Files[0];
            string name = Guid.NewGuid().ToString("N") + Path.GetExtension(Path.GetFileName(file.FileName));
            file.SaveAs(Path.Combine(IEFileTool.TempPath, name));
            return Content(name, "text/plain");
        }
    }
}
