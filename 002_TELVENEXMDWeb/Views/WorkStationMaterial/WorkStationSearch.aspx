<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.GWQJModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<table class="q-edit">
<% foreach (var p in Model.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
       var d = (System.ComponentModel.DescriptionAttribute)System.Attribute.GetCustomAttribute(p, typeof(System.ComponentModel.DescriptionAttribute));
       var q = (QMFrameWork.WebUI.Attribute.DescriptionAttribute)System.Attribute.GetCustomAttribute(p, typeof(QMFrameWork.WebUI.Attribute.DescriptionAttribute));
       object v = p.GetValue(Model, null); if (v is DateTime) v = (DateTime)v == DateTime.MinValue ? "" : ((DateTime)v).ToString("yyyy-MM-dd"); %>
<tr><th><%: q != null ? q.Description : d != null ? d.Description : p.Name %></th><td><%: v %></td></tr>
<% } %>
</table>
<button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</body>
</html>
