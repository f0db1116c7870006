<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>在途出库</h3>
<form id="soForm" class="q-edit" onsubmit="soScan();return false;">
<label>条码 <input name="MATHU" autofocus="autofocus" /></label> <button type="submit">出库</button>
</form>
<ul id="soDone"></ul>
<div class="q-toolbar">
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/SInTransitStockOut/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/SInTransitStockOut/GetTemplate', {})">下载模板</button>
</div>
<script type="text/javascript">
function soScan() {
    var f = document.getElementById('soForm'), hu = f.MATHU.value.trim(); if (!hu) return;
    qmRequest('POST', '/SInTransitStockOut/SSInTransitStockOut', new URLSearchParams({ MATHU: hu }).toString(), function (t) {
        var msg = JSON.parse(t); f.MATHU.value = '';
        if (msg) { showTitle(msg); return; }
        showTitle(''); var li = document.createElement('li'); li.textContent = hu + ' 出库成功'; document.getElementById('soDone').appendChild(li);
    });
}
</script>
</asp:Content>
