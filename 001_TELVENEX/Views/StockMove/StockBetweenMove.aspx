<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>库位间移库</h3>
<form id="smForm" method="post" action="/StockMove/StockMove" class="q-edit" onsubmit="this.selectKey.value=Array.prototype.map.call(document.querySelectorAll('.sm-key:checked'),function(c){return c.value;}).join(':');">
<input type="hidden" name="selectKey" />
<label>原仓库 <select name="CORPID" data-url="/Dict/GetWarehouseByPapsComboxSource" onchange="smDiv('divOld','/StockMove/UpdateDivOldStorage?CORPID='+encodeURIComponent(this.value))"></select></label>
<span id="divOld"></span><br />
<label>目标仓库 <select name="NEWCORPID" data-url="/Dict/GetWarehouseByPapsComboxSource" onchange="smDiv('divNew','/StockMove/UpdateDivNewStorage?NEWCORPID='+encodeURIComponent(this.value))"></select></label>
<span id="divNew"></span>
<div id="divItems"></div>
<button type="submit">移库</button>
</form>
<script type="text/javascript">
function smDiv(id, url, body) {
    qmRequest(body ? 'POST' : 'GET', url, body || null, function (html) { var d = document.getElementById(id); d.innerHTML = html; d.querySelectorAll('select[data-url]').forEach(function (s) { qmLoadCombo(s); }); });
}
function smItems() { var f = document.getElementById('smForm'); smDiv('divItems', '/StockMove/DivStockList', new URLSearchParams({ OLDBINID: f.OLDBINID.value, CORPID: f.CORPID.value }).toString()); }
</script>
</asp:Content>
