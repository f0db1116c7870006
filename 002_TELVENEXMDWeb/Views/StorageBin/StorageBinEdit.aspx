<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.StorageBinModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<% var m = Model; bool old = !string.IsNullOrEmpty(m.BINID); string creator = string.IsNullOrEmpty(m.CREATEUSER) ? TELVENEX.Common.Web.Controllers.AccountController.GetLoginInfo().UserName : m.CREATEUSER; %>
<form id="editForm" class="q-edit" method="post" action="/StorageBin/SingleTableSave" onsubmit="return qmBinSubmit()">
<input type="hidden" name="BINID" value="<%: m.BINID %>" /><input type="hidden" name="CREATEUSERID" value="<%: creator %>" /><input type="hidden" name="CREATEUSER" value="<%: creator %>" />
<input type="hidden" name="CREATEDATE" value="<%: m.CREATEDATE.ToString("yyyy-MM-dd HH:mm:ss") %>" />
<input type="hidden" name="MatNoList" id="MatNoList" value="<%: m.MatNoList %>" /><input type="hidden" name="HiddeLineId" id="HiddeLineId" value="<%: m.HiddeLineId %>" />
<table>
<tr><th>库位*</th><td><input type="text" name="BINNO" maxlength="10" value="<%: m.BINNO %>" <%= old ? "readonly=\"readonly\"" : "" %> /></td></tr>
<tr><th>库位名称</th><td><input type="text" name="BINNAME" maxlength="100" value="<%: m.BINNAME %>" /></td></tr>
<tr><th>库位类别</th><td><select name="HiddeType" data-value="<%: m.HiddeType %>"><option value="">线路库位</option><option value="1" <%= m.HiddeType == "1" ? "selected" : "" %>>区域库位</option></select></td></tr>
<tr><th>仓库*</th><td><select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: m.CORPID %>" onchange="qmDiv('divLine', '/StorageBin/UpdateDivLine?CORPID=' + encodeURIComponent(this.value) + '&LINENO=' + encodeURIComponent(f.HiddeLineId.value));qmDiv('divArea', '/StorageBin/UpdateDivArea?CORPID=' + encodeURIComponent(this.value), '<%: m.AREAID %>')"></select></td></tr>
<tr><th>路线</th><td id="divLine"></td></tr>
<tr><th>区域</th><td id="divArea"></td></tr>
<tr><th>货位类型</th><td><select name="CARGOTYPEID" data-url="/Dict/GetCargoTypeComBoxDataSource" data-value="<%: m.CARGOTYPEID %>"></select></td></tr>
<tr><th>锁</th><td><label><input type="checkbox" name="INSTORAGELOCK" value="true" <%= m.INSTORAGELOCK ? "checked" : "" %> />入库锁</label> <label><input type="checkbox" name="OUTSTORAGELOCK" value="true" <%= m.OUTSTORAGELOCK ? "checked" : "" %> />出库锁</label></td></tr>
<tr><th>工厂</th><td><select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: m.WERKSID %>" onchange="qmDiv('divMat', '/StorageBin/UpdateDivMat?WERKSID=' + encodeURIComponent(this.value))"></select></td></tr>
<tr><th>零件</th><td><span id="divMat"></span> <button type="button" onclick="addMatNo()">添加零件</button></td></tr>
</table>
<table class="q-grid" id="matGrid"></table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
<script type="text/javascript">
var f = document.getElementById('editForm'), d = JSON.parse(f.MatNoList.value || '[]'), mats = Array.isArray(d) ? d : (d.rows || []);
function qmDiv(id, url, value) {
    qmRequest('GET', url, null, function (html) { var el = document.getElementById(id); el.innerHTML = html; el.querySelectorAll('select[data-url]').forEach(function (s) { if (value) s.setAttribute('data-value', value); qmLoadCombo(s); }); });
}
function drawMats() {
    var h = '<tr><th>零件号</th><th>零件名称</th><th>工厂</th><th></th></tr>';
    mats.forEach(function (r) { h += '<tr><td>' + qmEsc(r.MATERIALNO) + '</td><td>' + qmEsc(r.MATERIALNAME) + '</td><td>' + qmEsc(r.WERKSNO) + '</td><td><a href="javascript:void(0)" onclick="' + qmEsc('deleteMatNo(' + JSON.stringify(r.MATERIALID) + ')') + '">删除</a></td></tr>'; });
    document.getElementById('matGrid').innerHTML = h;
}
function addMatNo() {
    var s = f.MATERIALID; if (!s || !s.value) { showTitle('请选择零件'); return; }
    if (mats.some(function (r) { return r.MATERIALID === s.value; })) { showTitle('零件已添加'); return; }
    var p = new URLSearchParams({ MATERIALID: s.value, LINEID: f.LINEID ? f.LINEID.value : '', BINNO: f.BINNO.value });
    qmRequest('POST', '/StorageBin/CheckMaterial', p.toString(), function (t) {
        if (JSON.parse(t) === '') { showTitle('该零件已在此路线的其他库位'); return; }
        mats.push({ MATERIALID: s.value, MATERIALNO: s.options[s.selectedIndex].text, MATERIALNAME: '', WERKSNO: '' }); drawMats();
    });
}
function deleteMatNo(id) {
    var p = new URLSearchParams({ MATERIALID: id, BINID: f.BINID.value, WERKSID: f.WERKSID.value });
    qmRequest('POST', '/StorageBin/CheckdDeleteMaterial', p.toString(), function (t) {
        if (JSON.parse(t) === '') { showTitle('此库位有该零件的库存，不能删除'); return; }
        mats = mats.filter(function (r) { return r.MATERIALID !== id; }); drawMats();
    });
}
function qmBinSubmit() {
    f.MatNoList.value = JSON.stringify(mats.map(function (r) { return { MATERIALID: r.MATERIALID }; }));
    f.HiddeLineId.value = f.LINEID ? f.LINEID.value : '';
    return true;
}
drawMats();
// the warehouse and plant combos call their onchange once loaded, which fills the line, area and part inputs
</script>
</body>
</html>
