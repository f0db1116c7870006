<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>单件移库</h3>
<form id="smForm" method="post" action="/StockMove/HuNoMoveSave" class="q-edit">
<label>条码 <input name="MATHU" value="<%: Model.MATHU %>" onchange="smHu()" onkeydown="if(event.keyCode==13){smHu();return false;}" /></label>
<span id="divHu"></span><br />
<label>目标仓库 <select name="NEWCORPID" data-url="/Dict/GetWarehouseByPapsComboxSource" onchange="smDiv('divBin','/StockMove/UpdateDivStorage?NEWCORPID='+encodeURIComponent(this.value))"></select></label>
<span id="divBin"></span>
<button type="submit">移库</button>
</form>
<script type="text/javascript">
function smDiv(id, url, body) {
    qmRequest(body ? 'POST' : 'GET', url, body || null, function (html) { var d = document.getElementById(id); d.innerHTML = html; d.querySelectorAll('select[data-url]').forEach(function (s) { qmLoadCombo(s); }); });
}
function smHu() { var f = document.getElementById('smForm'); if (f.MATHU.value.trim()) smDiv('divHu', '/StockMove/DivStorageBin', new URLSearchParams({ MATHU: f.MATHU.value.trim() }).toString()); }
</script>
</asp:Content>
