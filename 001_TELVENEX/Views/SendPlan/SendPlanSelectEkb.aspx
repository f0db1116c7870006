<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.PrepairFormSelectModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>要货日期 <input type="date" name="BEGREQUESTDATE" value="<%: Model.BEGREQUESTDATE %>" /></label> - <input type="date" name="ENDREQUESTDATE" value="<%: Model.ENDREQUESTDATE %>" />
<label>零件号 <input name="MATERIALNO" /></label>
<button type="submit">查询</button>
<button type="button" onclick="pick()">确定</button></form>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
var rowsShown = [];
function pick() {
    var keys = getSelectKeys(); if (!keys.length) { showTitle('请选择配货单'); return; }
    var rows = []; document.querySelectorAll('#grid tbody tr').forEach(function (tr) {
        var c = tr.querySelector('.q-key'); if (c.checked) rows.push({ PREPAIRFORMID: c.value, MATERIALNO: tr.cells[2].textContent, BINNO: tr.cells[3].textContent });
    });
    parent.addEkbs(rows); parent.closeAppWindow1();
}
</script>
</body>
</html>
