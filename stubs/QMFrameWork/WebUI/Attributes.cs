using System;
using System.Web.Mvc;

namespace QMFrameWork.WebUI.Attribute
{
    /// <summary>Caption of a property: the label of its input and the title of its grid column.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class DescriptionAttribute : System.Attribute
    {
        public DescriptionAttribute(string description) { Description = description; }
        public string Description { get; private set; }
    }

    /// <summary>How the property is edited in a form.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HTMLInputAttribute : System.Attribute
    {
        public bool UpdateRead { get; set; }
        public bool required { get; set; }
        public bool multiple { get; set; }
        public int MaxLength { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int NumberMax { get; set; }
        public int NumberMin { get; set; }
        public int precision { get; set; }
        public string JsonUtl { get; set; }
        public string CustomType { get; set; }
        public string kind { get; set; }
        public string cropId { get; set; }
        public string werksID { get; set; }
        public QDataType DataType { get; set; }
        /// <summary>Display format of a date input, e.g. "yyyy-MM-dd".</summary>
        public string FormatDate { get; set; }
    }

    /// <summary>How the property is shown as a grid column.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DGColumnAttribute : System.Attribute
    {
        public bool Hidden { get; set; }
        public bool PrimaryKey { get; set; }
        public bool frozenColumns { get; set; }
        public bool Sortable { get; set; }
        public int Width { get; set; }
        public int DisplayLength { get; set; }
        public DataAlign DataAlign { get; set; }
        public string FormatDate { get; set; }
        public string FormatStyle { get; set; }
        public string LinkFunction { get; set; }
        public string StylerFunction { get; set; }
    }

    /// <summary>Input kind of the property: [InputType(x)] or [InputType(inputType = x)].</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InputTypeAttribute : System.Attribute
    {
        public InputTypeAttribute() { }
        public InputTypeAttribute(inputType type) { Type = type; }
        public inputType Type { get; private set; }

        /// <summary>The input kind, as a named argument.</summary>
        public inputType inputType
        {
            get { return Type; }
            set { Type = value; }
        }
    }

    /// <summary>The property is left out of the grid.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HideColumnAttribute : System.Attribute
    {
    }

    /// <summary>The property is the key of the grid's rows.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimarykeyAttribute : System.Attribute
    {
    }

    /// <summary>The options of the property's select input come from the model dictionary of this name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class InitOptionAttribute : System.Attribute
    {
        public InitOptionAttribute(string dictionaryName) { DictionaryName = dictionaryName; }
        public string DictionaryName { get; private set; }
    }

    /// <summary>The property's values come from the model dictionary of the same name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ModelDictionaryAttribute : System.Attribute
    {
    }

    /// <summary>
    /// Logs an exception thrown by an action and answers with its message: plain text with status
    /// 500 for requests made by the page scripts, the MsgOutput page otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class HandleExceptionAttribute : FilterAttribute, IExceptionFilter
    {
        public void OnException(ExceptionContext filterContext)
        {
            if (filterContext.ExceptionHandled) return;
            Exception ex = filterContext.Exception;
            while (ex is System.Reflection.TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
            if (QMFrameWork.Log.LogManager.LogHelper != null)
            {
                QMFrameWork.Log.LogManager.LogHelper.Error(new QMFrameWork.Log.LogInfo()
                {
                    ClientIP = filterContext.HttpContext.Request.UserHostAddress,
                    UserName = filterContext.HttpContext.User != null ? filterContext.HttpContext.User.Identity.Name : "",
                    Info = filterContext.HttpContext.Request.RawUrl,
                    ErrorInfo = ex
                });
            }
            filterContext.ExceptionHandled = true;
            filterContext.HttpContext.Response.Clear();
            filterContext.HttpContext.Response.TrySkipIisCustomErrors = true;
            filterContext.HttpContext.Response.StatusCode = 500;
            if (filterContext.HttpContext.Request.IsAjaxRequest())
                filterContext.Result = new ContentResult() { Content = ex.Message, ContentType = "text/plain" };
            else
                filterContext.Result = new ViewResult() { ViewName = "MsgOutput", MasterName = "Site", ViewData = new ViewDataDictionary<string>(ex.Message) };
        }
    }
}
