<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.SendPlanModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<%= Html.QEditForm(Model, "/SendPlan/SendPlanSave") %>
<script type="text/javascript">qmHideRows(['CREATEDATE', 'UPDATEDATE']);</script>
<h4>配货单 <button type="button" onclick="pickEkb()">选择配货单</button></h4>
<table class="q-grid" id="ekbRows"></table>
<script type="text/javascript">
var f = document.getElementById('editForm'), sendId = f.SENDID.value, ekbs = [];
f.TRUCKNO.onchange = function () {
    var t = f.TRUCKNO; f.TRUCKNOVALUE.value = t.selectedIndex > 0 ? t.options[t.selectedIndex].text : '';
    if (!t.value) return;
    qmRequest('GET', '/SendPlan/GetSendSplr?trucknoID=' + encodeURIComponent(t.value), null, function (text) {
        var r = JSON.parse(text); if (r.IsSuccess) f.SendSplrid.value = r.Result.SENDSPLRID; else showTitle(r.Msg);
    });
};
if (f.TRUCKNOVALUE && !f.TRUCKNOVALUE.value) f.TRUCKNOVALUE.value = f.TRUCKNO.getAttribute('data-value') || '';
function drawEkb() {
    var h = '<tr><th>配货单</th><th>零件号</th><th>库位</th><th></th></tr>';
    ekbs.forEach(function (e) { h += '<tr><td>' + qmEsc(e.PREPAIRFORMID) + '</td><td>' + qmEsc(e.MATERIALNO) + '</td><td>' + qmEsc(e.BINNO) + '</td><td><a href="javascript:removeEkb(\'' + qmEsc(e.PREPAIRFORMID) + '\')">移除</a></td></tr>'; });
    document.getElementById('ekbRows').innerHTML = h;
    f.EkbInfo.value = JSON.stringify(ekbs.map(function (e) { return { PREPAIRFORMID: e.PREPAIRFORMID }; }));
}
function loadEkb() {
    if (!sendId) { drawEkb(); return; }
    qmRequest('POST', '/SendPlan/GetEkbList?SENDID=' + encodeURIComponent(sendId), 'page=1&rows=500', function (text) { ekbs = JSON.parse(text).rows; drawEkb(); });
}
function pickEkb() {
    openAppWindow1('/SendPlan/SendPlanSelectEkb?CORPID=' + encodeURIComponent(f.CORPID.value) + '&SENDID=' + encodeURIComponent(sendId) + '&EKBNO=' + encodeURIComponent(ekbs.map(function (e) { return e.PREPAIRFORMID; }).join(',')), '选择配货单');
}
function addEkbs(rows) {
    if (!sendId) { ekbs = ekbs.concat(rows); drawEkb(); return; }
    rows.forEach(function (r) { qmRequest('GET', '/SendPlan/AddEkb?ADDEKB=' + encodeURIComponent(r.PREPAIRFORMID) + '&SENDID=' + encodeURIComponent(sendId), null, function (t) { showTitle(JSON.parse(t).Msg); loadEkb(); }); });
}
function removeEkb(id) {
    if (!sendId) { ekbs = ekbs.filter(function (e) { return e.PREPAIRFORMID != id; }); drawEkb(); return; }
    qmRequest('GET', '/SendPlan/DeleteEkb?DeleteEkb=' + encodeURIComponent(id) + '&SENDID=' + encodeURIComponent(sendId), null, function (t) { showTitle(JSON.parse(t).Msg); loadEkb(); });
}
loadEkb();
</script>
</body>
</html>
