using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace System.Web.Mvc.Html
{
    /// <summary>
    /// Renders the shared page shapes from a model's attributes: the search fields and grid of a
    /// list page, and the inputs of an edit page. Scripts/qm.js drives them in the browser.
    /// </summary>
    public static class QPageHelper
    {
        private static string Caption(PropertyInfo p)
        {
            DescriptionAttribute d = p.GetCustomAttributes(typeof(DescriptionAttribute), true).OfType<DescriptionAttribute>().FirstOrDefault();
            if (d != null) return d.Description;
            ComponentModel.DescriptionAttribute c = p.GetCustomAttributes(typeof(ComponentModel.DescriptionAttribute), true).OfType<ComponentModel.DescriptionAttribute>().FirstOrDefault();
            return c != null ? c.Description : p.Name;
        }

        private static T Attr<T>(PropertyInfo p) where T : System.Attribute
        {
            return p.GetCustomAttributes(typeof(T), true).OfType<T>().FirstOrDefault();
        }

        /// <summary>The input group of a property: hidden, combo, date, datetime, textarea, checkbox or text.</summary>
        public static string InputKind(PropertyInfo p)
        {
            InputTypeAttribute it = Attr<InputTypeAttribute>(p);
            if (it == null) return null;
            int v = (int)it.Type;
            if (v >= (int)inputType.hidden && v <= (int)inputType.Hide) return "hidden";
            if (v >= (int)inputType.comboBox && v <= (int)inputType.下拉框) return "combo";
            if (v >= (int)inputType.date && v <= (int)inputType.日期输入框) return "date";
            if (v >= (int)inputType.datetime && v <= (int)inputType.日期时间框) return "datetime";
            if (v >= (int)inputType.textarea && v <= (int)inputType.MultiText) return "textarea";
            if (it.Type == inputType.CheckBox) return "checkbox";
            return "text";
        }

        private static string Value(object model, PropertyInfo p, string kind)
        {
            object v = model == null ? null : p.GetValue(model, null);
            if (v == null) return "";
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                if (d == DateTime.MinValue) return "";
                return kind == "datetime" ? d.ToString("yyyy-MM-ddTHH:mm") : kind == "date" ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return Convert.ToString(v);
        }

        private static string Input(object model, PropertyInfo p, bool readOnly, bool required = false)
        {
            string kind = InputKind(p);
            HTMLInputAttribute hi = Attr<HTMLInputAttribute>(p) ?? new HTMLInputAttribute();
            string name = HttpUtility.HtmlAttributeEncode(p.Name);
            string value = HttpUtility.HtmlAttributeEncode(Value(model, p, kind));
            string extra = (readOnly ? " readonly=\"readonly\"" : "") + (hi.MaxLength > 0 ? " maxlength=\"" + hi.MaxLength + "\"" : "") + (required ? " required=\"required\"" : "");
            if (kind == "hidden") return "<input type=\"hidden\" name=\"" + name + "\" value=\"" + value + "\" />";
            if (kind == "textarea") return "<textarea name=\"" + name + "\"" + extra + ">" + value + "</textarea>";
            if (kind == "checkbox") return "<input type=\"checkbox\" name=\"" + name + "\" value=\"true\"" + (value == "True" || value == "1" ? " checked=\"checked\"" : "") + " />";
            if (kind == "date" || kind == "datetime") return "<input type=\"" + (kind == "date" ? "date" : "datetime-local") + "\" name=\"" + name + "\" value=\"" + value + "\"" + extra + " />";
            if (kind == "combo")
            {
                StringBuilder sb = new StringBuilder("<select name=\"" + name + "\"" + (readOnly ? " disabled=\"disabled\"" : "") + (required ? " required=\"required\"" : ""));
                if (!string.IsNullOrEmpty(hi.JsonUtl)) sb.Append(" data-url=\"" + HttpUtility.HtmlAttributeEncode(hi.JsonUtl) + "\"");
                sb.Append(" data-value=\"" + value + "\"><option value=\"\"></option>");
                InitOptionAttribute io = Attr<InitOptionAttribute>(p);
                string dictionary = io != null ? io.DictionaryName : Attr<ModelDictionaryAttribute>(p) != null ? p.Name : null;
                if (dictionary != null)
                    foreach (KeyValuePair<string, string> item in ModelDictionaryHandler.Get(dictionary))
                        sb.Append("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Key) + "\"" + (item.Key == Value(model, p, kind) ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(item.Value) + "</option>");
                sb.Append("</select>");
                if (readOnly) sb.Append("<input type=\"hidden\" name=\"" + name + "\" value=\"" + value + "\" />");
                return sb.ToString();
            }
            return "<input type=\"text\" name=\"" + name + "\" value=\"" + value + "\"" + extra + " />";
        }

        /// <summary>The app's menu (MenuHelper) as nested lists of links.</summary>
        public static MvcHtmlString QMenu(this HtmlHelper html)
        {
            StringBuilder sb = new StringBuilder();
            Menu(sb, QMFrameWork.WebUI.Menu.MenuHelper.GetMenus());
            return MvcHtmlString.Create(sb.ToString());
        }

        private static void Menu(StringBuilder sb, List<QMFrameWork.WebUI.Menu.MenuItem> items)
        {
            sb.Append("<ul>");
            foreach (QMFrameWork.WebUI.Menu.MenuItem m in items)
            {
                sb.Append("<li>" + (string.IsNullOrEmpty(m.Url) ? HttpUtility.HtmlEncode(m.Text) : "<a href=\"" + HttpUtility.HtmlAttributeEncode(m.Url) + "\">" + HttpUtility.HtmlEncode(m.Text) + "</a>"));
                if (m.Children.Count > 0) Menu(sb, m.Children);
                sb.Append("</li>");
            }
            sb.Append("</ul>");
        }

        /// <summary>The list page's search form: its text, combo and date fields, and the query button.</summary>
        public static MvcHtmlString QSearchForm(this HtmlHelper html, object model)
        {
            StringBuilder sb = new StringBuilder("<form id=\"searchForm\" class=\"q-search\" method=\"post\" onsubmit=\"List(1);return false;\">");
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                string kind = InputKind(p);
                DGColumnAttribute dg = Attr<DGColumnAttribute>(p);
                if (kind == null || p.PropertyType != typeof(string) || kind == "hidden" || kind == "textarea" || (dg != null && dg.Hidden)) continue;
                sb.Append("<label>" + HttpUtility.HtmlEncode(Caption(p)) + " " + Input(model, p, false) + "</label> ");
            }
            sb.Append("<button type=\"submit\">查询</button></form>");
            return MvcHtmlString.Create(sb.ToString());
        }

        /// <summary>The list page's grid: its columns, key and row source, paged by List(page).</summary>
        public static MvcHtmlString QGrid(this HtmlHelper html, QDGModel model)
        {
            List<object> columns = new List<object>();
            string key = "";
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                DGColumnAttribute dg = Attr<DGColumnAttribute>(p);
                if (dg == null) continue;
                if ((dg.PrimaryKey || Attr<PrimarykeyAttribute>(p) != null) && key == "") key = p.Name;
                if (dg.Hidden || Attr<HideColumnAttribute>(p) != null) continue;
                columns.Add(new { field = p.Name, title = Caption(p), width = dg.Width, align = dg.DataAlign.ToString().ToLower(), format = dg.FormatDate, link = dg.LinkFunction, styler = dg.StylerFunction });
            }
            string pageSize = !string.IsNullOrEmpty(model.pageSize) ? model.pageSize : !string.IsNullOrEmpty(model.InitPageSize) ? model.InitPageSize : model.PageSize.ToString();
            return MvcHtmlString.Create("<table id=\"grid\" class=\"q-grid\" data-url=\"" + HttpUtility.HtmlAttributeEncode(model.url ?? "") + "\" data-key=\"" + key
                + "\" data-page-size=\"" + HttpUtility.HtmlAttributeEncode(pageSize ?? "") + "\" data-rownumbers=\"" + model.rownumbers.ToString().ToLower()
                + "\" data-columns=\"" + HttpUtility.HtmlAttributeEncode(JsonConvertHelper.GetSerializes(columns)) + "\"></table><div id=\"pager\" class=\"q-pager\"" + (model.pagination ? "" : " style=\"display: none\"") + "></div>");
        }

        /// <summary>
        /// The edit page's form, posting to action. Fields marked UpdateRead are read-only when the
        /// model already has its key (an existing record).
        /// </summary>
        public static MvcHtmlString QEditForm(this HtmlHelper html, object model, string action)
        {
            PropertyInfo[] props = model.GetType().GetProperties();
            PropertyInfo keyProp = props.FirstOrDefault(p => { DGColumnAttribute dg = Attr<DGColumnAttribute>(p); return (dg != null && dg.PrimaryKey) || Attr<PrimarykeyAttribute>(p) != null; });
            bool existing = keyProp != null && !string.IsNullOrEmpty(Value(model, keyProp, "text"));
            StringBuilder sb = new StringBuilder("<form id=\"editForm\" class=\"q-edit\" method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(action) + "\"><table>");
            foreach (PropertyInfo p in props)
            {
                string kind = InputKind(p);
                if (kind == null) continue;
                HTMLInputAttribute hi = Attr<HTMLInputAttribute>(p) ?? new HTMLInputAttribute();
                if (kind == "hidden") { sb.Append(Input(model, p, false)); continue; }
                sb.Append("<tr><th>" + HttpUtility.HtmlEncode(Caption(p)) + (hi.required ? "*" : "") + "</th><td>" + Input(model, p, existing && hi.UpdateRead, hi.required) + "</td></tr>");
            }
            sb.Append("</table><button type=\"submit\">保存</button> <button type=\"button\" onclick=\"parent.closeAppWindow1()\">关闭</button></form>");
            return MvcHtmlString.Create(sb.ToString());
        }
    }
}
