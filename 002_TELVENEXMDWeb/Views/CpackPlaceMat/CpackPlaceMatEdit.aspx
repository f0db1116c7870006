<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.CpackPlaceMatModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script>
<script type="text/javascript">
    // Reloads a div from a partial action and fills its combo boxes.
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
<form id="editForm" class="q-edit" method="post" action="/CpackPlaceMat/Save">
<input type="hidden" name="CPACKPLACEMATID" value="<%: Model.CPACKPLACEMATID %>" />
<table>
<tr><th>工厂*</th><td><select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>" onchange="reloadDiv('matDiv', '/CpackPlaceMat/UpdateDivMat?werksID=' + encodeURIComponent(this.value))"><option value=""></option></select></td></tr>
<tr><th>零件号*</th><td><div id="matDiv"><% Html.RenderPartial("MatInputUserControl", Model); %></div></td></tr>
<tr><th>转换包装台*</th><td><select name="CPACKPLACEID" data-url="/Dict/GetCpackPlaceComBoxDataSource" data-value="<%: Model.CPACKPLACEID %>" onchange="if (this.value) reloadDiv('corpDiv', '/CpackPlaceMat/UpdateDivCorp?cpackPlaceMatID=' + encodeURIComponent(this.value))"><option value=""></option></select></td></tr>
<tr><th>原仓库</th><td><div id="corpDiv"><% Html.RenderPartial("CorpInputUserControl", Model); %></div></td></tr>
<tr><th>目标仓库*</th><td><select name="LOCCORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.LOCCORPID %>"><option value=""></option></select></td></tr>
<tr><th>W段器具容量 / 包装型号</th><td><%: Model.WCONTENT %> / <%: Model.WPACKAGETYPE %></td></tr>
<tr><th>F段器具容量 / 包装型号</th><td><%: Model.FCONTENT %> / <%: Model.FPACKAGETYPE %></td></tr>
<tr><th>供应商</th><td><%: Model.LIFNR %>（新增时从R3读取）</td></tr>
</table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
</body>
</html>
