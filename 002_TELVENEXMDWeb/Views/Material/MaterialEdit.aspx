<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MaterialModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<form id="editForm" class="q-edit" method="post" action="/<%= ViewContext.RouteData.Values["controller"] %>/SingleTableSave">
<input type="hidden" name="MATERIALID" value="<%: Model.MATERIALID %>" />
<table>
<tr><th>零件号*</th><td><input type="text" name="MATERIALNO" value="<%: Model.MATERIALNO %>" maxlength="18"<%= string.IsNullOrEmpty(Model.MATERIALID) ? "" : " readonly=\"readonly\"" %> /></td></tr>
<tr><th>零件名称</th><td><input type="text" name="MATERIALNAME" value="<%: Model.MATERIALNAME %>" maxlength="100" /></td></tr>
<tr><th>工厂*</th><td><select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>"><option value=""></option></select></td></tr>
<tr><th>零件优先级</th><td><input type="number" name="MATERIALLEVEL" value="<%: Model.MATERIALLEVEL %>" /></td></tr>
<tr><th>到货时长(小时)</th><td><input type="number" name="CONSUMETIME" value="<%: Model.CONSUMETIME %>" /></td></tr>
<tr><th>零件类别</th><td><% foreach (var item in Model.SelectedMATSORT ?? new List<SelectListItem>()) { %><label><input type="checkbox" name="Relation" value="<%: item.Value %>"<%= item.Selected ? " checked=\"checked\"" : "" %> /><%: item.Text %></label> <% } %></td></tr>
</table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
</body>
</html>
