<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MotherSonRelationModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<form id="editForm" class="q-edit" method="post" action="/MotherSonRelation/MotherSonRelationSave">
<input type="hidden" name="MSID" value="<%: Model.MSID %>" />
<table>
<tr><th>母车*</th><td><select name="MOTHERCARTYPEID" data-url="/Dict/GetMotherCarComBoxDataSource" data-value="<%: Model.MOTHERCARTYPEID %>"></select></td></tr>
<tr><th>子车*</th><td><select name="SONCARTYPEID" data-url="/Dict/GetSonCarComBoxDataSource" data-value="<%: Model.SONCARTYPEID %>"></select></td></tr>
<tr><th>仓库*</th><td><select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>" onchange="reloadDiv('divLine', '/MotherSonRelation/UpdateDivLine?corpID=' + encodeURIComponent(this.value))"></select></td></tr>
<tr><th>路线*</th><td id="divLine"><% Html.RenderPartial("LineInputUserControl", Model); %></td></tr>
<tr><th>工厂*</th><td><select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>" onchange="reloadDiv('divMat', '/MotherSonRelation/UpdateDivMat?werksID=' + encodeURIComponent(this.value))"></select></td></tr>
<tr><th>零件*</th><td id="divMat"><% Html.RenderPartial("MatInputUserControl", Model); %></td></tr>
<tr><th>开口方向*</th><td><select name="CAROPEN" data-url="/Dict/GetFixedComboxSource?kind=CarOpen" data-value="<%: Model.CAROPEN %>"></select></td></tr>
<tr><th>备注</th><td><textarea name="REMARK" maxlength="400"><%: Model.REMARK %></textarea></td></tr>
</table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
<script type="text/javascript">
    // A warehouse or plant change reloads the line or part input (partial views) for it.
    function reloadDiv(id, url) {
        var div = document.getElementById(id), old = div.querySelector('select');
        qmRequest('GET', url, null, function (html) {
            div.innerHTML = html;
            var sel = div.querySelector('select');
            if (sel) { if (old) sel.setAttribute('data-value', old.value || old.getAttribute('data-value')); qmLoadCombo(sel); }
        });
    }
</script>
</body>
</html>
