<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>刀座入库</h3>
<div class="q-toolbar">
<label>条码 <input id="JBARCODE" size="30" /></label>
<label>工位 <input id="WORKSTATIONID" size="10" /></label>
<label>库位 <input id="BINNO" size="10" /></label>
<button type="button" onclick="stockCall('/Stock/DzStockInFrist', {JBARCODE: v('JBARCODE'), WORKSTATIONID: v('WORKSTATIONID'), WORKSTATION: ''})">扫描标签</button>
<button type="button" onclick="stockCall('/Stock/StorageInDZOK', {JBARCODE: v('JBARCODE'), BINNO: v('BINNO'), BinID: '', ConfirmBInNO: '', flag: '2'})">入库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
