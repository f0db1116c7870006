<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MatstorageBinstationModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<form id="editForm" class="q-edit" method="post" action="/MatstorageBinstation/SingleTableSave" onsubmit="this.MatNoList.value = JSON.stringify(lines); return true;">
<input type="hidden" name="MWID" value="<%: Model.MWID %>" /><input type="hidden" name="MatNoList" value="<%: Model.MatNoList %>" />
<table>
<tr><th>工位</th><td><%: Model.WORKSTATIONNO %></td><th>仓库</th><td><%: Model.CORPCODE %></td><th>路线</th><td><%: Model.LINENO %></td></tr>
<tr><th>零件号</th><td><%: Model.MATERIALNO %></td><th>工厂</th><td><%: Model.WERKSNO %></td><td colspan="2"></td></tr>
</table>
<p>货位类型 <select id="newType" data-url="/Dict/GetCargoTypeComBoxDataSource"></select> 优先级 <input type="text" id="newLevel" size="4" /> 库位能力 <input type="number" id="newHigh" size="4" value="1" />
<button type="button" onclick="addMatNo()">添加</button></p>
<table class="q-grid" id="lineGrid"></table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
<script type="text/javascript">
var f = document.getElementById('editForm'), d = JSON.parse(f.MatNoList.value || '[]'), lines = (Array.isArray(d) ? d : (d.rows || [])).map(function (r) { return { CARGOTYPEID: r.CARGOTYPEID, CARGOTYPECODE: r.CARGOTYPECODE, CARGOTYPELEVEL: r.CARGOTYPELEVEL, LAYEROFHIGH: r.LAYEROFHIGH }; });
function drawLines() {
    var h = '<tr><th>货位类型</th><th>优先级</th><th>库位能力</th><th></th></tr>';
    lines.forEach(function (r) { h += '<tr><td>' + qmEsc(r.CARGOTYPECODE) + '</td><td>' + qmEsc(r.CARGOTYPELEVEL) + '</td><td>' + qmEsc(r.LAYEROFHIGH) + '</td><td><a href="javascript:void(0)" onclick="' + qmEsc('deleteMatNo(' + JSON.stringify(r.CARGOTYPEID) + ')') + '">删除</a></td></tr>'; });
    document.getElementById('lineGrid').innerHTML = h;
}
function addMatNo() {
    var s = document.getElementById('newType');
    if (!s.value) { showTitle('请选择货位类型'); return; }
    if (lines.some(function (r) { return r.CARGOTYPEID === s.value; })) { showTitle('货位类型已添加'); return; }
    lines.push({ CARGOTYPEID: s.value, CARGOTYPECODE: s.options[s.selectedIndex].text, CARGOTYPELEVEL: document.getElementById('newLevel').value, LAYEROFHIGH: parseInt(document.getElementById('newHigh').value, 10) || 0 });
    drawLines();
}
function deleteMatNo(id) { lines = lines.filter(function (r) { return r.CARGOTYPEID !== id; }); drawLines(); }
drawLines();
</script>
</body>
</html>
