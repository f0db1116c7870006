<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.WorkStationModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<% var m = Model; bool old = !string.IsNullOrEmpty(m.WORKSTATID); string creator = string.IsNullOrEmpty(m.CREATEUSER) ? TELVENEX.Common.Web.Controllers.AccountController.GetLoginInfo().UserName : m.CREATEUSER; %>
<form id="editForm" class="q-edit" method="post" action="/WorkStation/SingleTableSave" onsubmit="return qmWsSubmit()">
<input type="hidden" name="WORKSTATID" value="<%: m.WORKSTATID %>" /><input type="hidden" name="CREATEUSERID" value="<%: creator %>" /><input type="hidden" name="CREATEUSER" value="<%: creator %>" />
<input type="hidden" name="CREATEDATE" value="<%: m.CREATEDATE.ToString("yyyy-MM-dd HH:mm:ss") %>" /><input type="hidden" name="hidDeletes" value="" />
<input type="hidden" name="MatNoList" value="<%: m.MatNoList %>" /><input type="hidden" name="HiddeLineId" value="<%: m.HiddeLineId %>" />
<table>
<tr><th>工位*</th><td><input type="text" name="WORKSTATIONNO" maxlength="5" value="<%: m.WORKSTATIONNO %>" <%= old ? "readonly=\"readonly\"" : "" %> /></td>
<th>工位顺序</th><td><input type="number" name="ORDERINDEX" value="<%: m.ORDERINDEX %>" /></td></tr>
<tr><th>仓库*</th><td><select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: m.CORPID %>" onchange="qmDiv('divLine', '/WorkStation/UpdateDivLine?CORPID=' + encodeURIComponent(this.value) + '&LINENO=' + encodeURIComponent(f.HiddeLineId.value));qmDiv('divArea', '/WorkStation/UpdateDivArea?CORPID=' + encodeURIComponent(this.value))"></select></td>
<th>路线*</th><td id="divLine"></td></tr>
<tr><th>工厂</th><td><select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: m.WERKSID %>" onchange="qmDiv('divMat', '/WorkStation/UpdateDivMat?WERKSID=' + encodeURIComponent(this.value))"></select></td><td colspan="2"></td></tr>
</table>
<p>零件 <span id="divMat"></span> 区域 <span id="divArea"></span> 消耗时间 <input type="number" id="newTime" style="width:5em" value="0" /> 上线位置 <input type="text" id="newSxwz" maxlength="12" style="width:6em" />
<label><input type="checkbox" id="newBat" />批次管理</label> <button type="button" onclick="addMatNo()">添加零件</button></p>
<table class="q-grid" id="matGrid"></table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
<script type="text/javascript">
var f = document.getElementById('editForm'), d = JSON.parse(f.MatNoList.value || '[]'), mats = Array.isArray(d) ? d : (d.rows || []), deletes = [];
function qmDiv(id, url) {
    qmRequest('GET', url, null, function (html) { var el = document.getElementById(id); el.innerHTML = html; el.querySelectorAll('select[data-url]').forEach(function (s) { qmLoadCombo(s); }); });
}
function drawMats() {
    var h = '<tr><th>零件号</th><th>零件名称</th><th>区域</th><th>消耗时间</th><th>上线位置</th><th>批次管理</th><th></th></tr>';
    mats.forEach(function (r) { h += '<tr><td>' + qmEsc(r.MATERIALNO) + '</td><td>' + qmEsc(r.MATERIALNAME) + '</td><td>' + qmEsc(r.AREACODE) + '</td><td>' + qmEsc(r.CONSUMETIME) + '</td><td>' + qmEsc(r.SXWZ) + '</td><td>' + qmEsc(r.BATSTATUS) + '</td><td><a href="javascript:void(0)" onclick="' + qmEsc('deleteMatNo(' + JSON.stringify(r.MATERIALID) + ',' + JSON.stringify(r.MWID || '') + ')') + '">删除</a></td></tr>'; });
    document.getElementById('matGrid').innerHTML = h;
}
function addMatNo() {
    var s = f.MATERIALID, a = f.AREAID;
    if (!s || !s.value) { showTitle('请选择零件'); return; }
    if (mats.some(function (r) { return r.MATERIALID === s.value; })) { showTitle('零件已添加'); return; }
    var add = function () {
        mats.push({ MATERIALID: s.value, MATERIALNO: s.options[s.selectedIndex].text, MATERIALNAME: '', AREAID: a && a.value, AREACODE: a && a.value ? a.options[a.selectedIndex].text : '',
            CONSUMETIME: parseInt(document.getElementById('newTime').value, 10) || 0, SXWZ: document.getElementById('newSxwz').value, BATSTATUS: document.getElementById('newBat').checked ? '是' : '否' });
        drawMats();
    };
    if (!a || !a.value) { add(); return; }
    qmRequest('POST', '/WorkStation/CheckdArea', 'AREAID=' + encodeURIComponent(a.value), function (t) { if (JSON.parse(t) === '1') add(); else showTitle('该区域没有库位'); });
}
function deleteMatNo(id, mwid) {
    qmRequest('POST', '/WorkStation/DivGrid', 'MWID=' + encodeURIComponent(mwid), function (t) {
        if (JSON.parse(t) === '1') { showTitle('该零件已维护货位类型，不能删除'); return; }
        if (mwid) deletes.push(mwid);
        mats = mats.filter(function (r) { return r.MATERIALID !== id; }); drawMats();
    });
}
function qmWsSubmit() {
    f.MatNoList.value = JSON.stringify(mats.map(function (r) { return { MWID: r.MWID, MATERIALID: r.MATERIALID, AREAID: r.AREAID, CONSUMETIME: r.CONSUMETIME, SXWZ: r.SXWZ, BATSTATUS: r.BATSTATUS }; }));
    f.hidDeletes.value = deletes.join(':');
    return true;
}
drawMats();
</script>
</body>
</html>
