<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>无库位入库</h3>
<div class="q-toolbar">
<label>条码 <input id="JBARCODE" size="30" /></label>
<label>工位 <input id="WORKSTATIONID" size="10" /></label>
<label>库位 <input id="BINID" size="10" /></label>
<button type="button" onclick="stockCall('/Stock/GetBinByWorkStation', {JBARCODE: v('JBARCODE'), WORKSTATIONID: v('WORKSTATIONID')})">查库位</button>
<button type="button" onclick="stockCall('/Stock/NewStockIn', {JBARCODE: v('JBARCODE'), BINID: v('BINID'), BIN: '', WORKSTATIONID: v('WORKSTATIONID'), WORKSTATION: ''}, function (r) { if (r.indexOf('B|') === 0) document.getElementById('WORKSTATIONID').value = r.split('|')[2]; })">入库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
