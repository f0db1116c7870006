<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.TransportFormModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>运单接收</h3>
<form id="tfForm" class="q-edit" onsubmit="tfScan();return false;">
<label>卸货点 <select name="PLACEDISNO" data-url="/Dict/GetReqPlaceComBoxDataSource"></select></label>
<label>运单号/配货单 <input name="FROMNUMBER" autofocus="autofocus" /></label>
<button type="submit">确定</button> <button type="button" onclick="tfLoad('/TransportForm/RefYunDan', {})">刷新</button>
<button type="button" onclick="tfForm.dataset.formid='';tfShow({dt:[],msg:''})">新运单</button>
</form>
<table class="q-grid" id="tfRows"></table>
<script type="text/javascript">
var tfForm = document.getElementById('tfForm');
function tfShow(r) {
    var h = '<tr><th>运单号</th><th>配货单</th><th>零件号</th><th>库位</th><th>数量</th><th>卸货点</th><th>已接收</th></tr>';
    (r.dt || []).forEach(function (o) { h += '<tr><td>' + qmEsc(o.SENDCODE) + '</td><td>' + qmEsc(o.PREPAIRFORMID) + '</td><td>' + qmEsc(o.MATERIALNO) + '</td><td>' + qmEsc(o.BINNO) + '</td><td>' + qmEsc(o.MATCOUNT) + '</td><td>' + qmEsc(o.PLACEDISNO) + '</td><td>' + (o.RECEIVEED == '1' ? '是' : '') + '</td></tr>'; });
    document.getElementById('tfRows').innerHTML = h; showTitle(r.msg);
}
function tfLoad(url, p) {
    p.FORMID = tfForm.dataset.formid || ''; p.PLACE = tfForm.PLACEDISNO.value;
    qmRequest('POST', url, new URLSearchParams(p).toString(), function (t) {
        var r = JSON.parse(t); if (r.dt && r.dt.length) tfForm.dataset.formid = r.dt[0].SENDID; tfShow(r); tfForm.FROMNUMBER.value = '';
    });
}
function tfScan() {
    var jb = tfForm.FROMNUMBER.value.trim(); if (!jb) return;
    if (!tfForm.dataset.formid) tfLoad('/TransportForm/GetYunDan', { JB: jb }); else tfLoad('/TransportForm/YunDanIn', { JB: jb });
}
</script>
</asp:Content>
