<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MatLowerUpperModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script>
<script type="text/javascript">
    // Reloads a div from a partial action, keeping the choice it had, and fills its combo boxes.
    function reloadDiv(id, url) {
        var d = document.getElementById(id), old = {};
        d.querySelectorAll('select').forEach(function (s) { old[s.name] = s.value || s.getAttribute('data-value'); });
        qmRequest('GET', url, null, function (html) {
            d.innerHTML = html;
            d.querySelectorAll('select[data-url]').forEach(function (s) { if (old[s.name]) s.setAttribute('data-value', old[s.name]); qmLoadCombo(s); });
        });
    }
</script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<form id="editForm" class="q-edit" method="post" action="/MatLowerUpper/SingleTableSave">
<input type="hidden" name="MATLUID" value="<%: Model.MATLUID %>" />
<table>
<tr><th>工厂*</th><td><select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>" onchange="reloadDiv('matDiv', '/MatLowerUpper/UpdateDivMat?WERKSID=' + encodeURIComponent(this.value))"><option value=""></option></select></td></tr>
<tr><th>零件号*</th><td><div id="matDiv"><% Html.RenderPartial("MatWerks", Model); %></div></td></tr>
<tr><th>仓库*</th><td><select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>" onchange="reloadDiv('lineDiv', '/MatLowerUpper/UpdateDivLine?CORPID=' + encodeURIComponent(this.value))"><option value=""></option></select></td></tr>
<tr><th>路线*</th><td><div id="lineDiv"><% Html.RenderPartial("LineInputUserControl", Model); %></div></td></tr>
<tr><th>低储报警值</th><td><input type="number" name="LOWERNUMBER" value="<%: Model.LOWERNUMBER %>" min="0" /></td></tr>
<tr><th>高储报警值</th><td><input type="number" name="UPPERNUMBER" value="<%: Model.UPPERNUMBER %>" min="0" /></td></tr>
<tr><th>缓存区低储要货触发值</th><td><input type="number" name="CACHELOWNUMBER" value="<%: Model.CACHELOWNUMBER %>" min="0" /></td></tr>
<tr><th>低储报警</th><td><label><input type="checkbox" name="LOWERALERTFLAG" value="1"<%= Model.LOWERALERTFLAG == "1" ? " checked=\"checked\"" : "" %> />报警</label></td></tr>
<tr><th>高储报警</th><td><label><input type="checkbox" name="UPPERALERTFLAG" value="1"<%= Model.UPPERALERTFLAG == "1" ? " checked=\"checked\"" : "" %> />报警</label></td></tr>
</table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
</body>
</html>
