<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工单入库</h3>
<div class="q-toolbar">
<label>条码 <input id="JBARCODE" size="30" /></label>
<label>库位 <input id="BINNO" size="10" /></label>
<button type="button" onclick="stockCall('/Stock/StockInByRandom', {JBARCODE: v('JBARCODE')})">扫描标签</button>
<button type="button" onclick="stockPost('/Stock/YesOrNo', {BINNO: v('BINNO')}, function (d) { if (d !== '2') stockCall('/Stock/StorageInBySecond', {JBARCODE: v('JBARCODE'), CORPCODE: '', BINNO: v('BINNO') || 'null'}); else if (confirm('实物库位与系统库位不一致，按实物库位入库？')) stockCall('/Stock/StorageInByThird', {BINNO: v('BINNO') || 'null'}); })">入库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
