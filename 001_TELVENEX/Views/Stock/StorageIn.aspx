<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>常规入库</h3>
<div class="q-toolbar">
<label>条码 <input id="JBARCODE" size="30" /></label>
<label>库位 <input id="BINNO" size="10" /></label>
<label>工位 <input id="WORKSTATIONNO" size="8" /></label>
<button type="button" onclick="stockCall('/Stock/StoragecheckBinIn', {JBARCODE: v('JBARCODE'), BINNO: v('BINNO') || 'null'}, function (r) { if (v('BINNO') && r.charAt(0) === '[') stockPost('/Stock/YesOrNo', {BINNO: v('BINNO')}, function (d) { if (d === '2') showTitle('实物库位与系统库位不一致：已按实物库位入库'); }); })">入库</button>
<button type="button" onclick="stockCall('/Stock/StoragecheckBinInMsg', {JBARCODE: v('JBARCODE'), BINNO: v('BINNO') || 'null'})">入库(显示结果)</button>
<button type="button" onclick="stockCall('/Stock/StockInByBin', {JBARCODE: v('JBARCODE'), BINNO: v('BINNO') || 'null'})">按库位入库</button>
<button type="button" onclick="stockCall('/Stock/StockInByWorkStationNo', {JBARCODE: v('JBARCODE'), WORKSTATIONNO: v('WORKSTATIONNO') || 'null'})">按工位入库</button>
<button type="button" onclick="stockCall('/Stock/StockInBinChange', {JBARCODE: v('JBARCODE')})">入系统库位</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
