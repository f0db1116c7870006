<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工单入库(R3)</h3>
<div class="q-toolbar">
<label>条码 <input id="MATHU" size="30" /></label>
<label>库位 <input id="BINNO" size="10" /></label>
<button type="button" onclick="stockCall('/Stock/StockInBackMsg', {JBARCODE: v('MATHU')})">入库检查</button>
<button type="button" onclick="stockCall('/Stock/StockIn', {MATHU: v('MATHU')}, function () { stockPost('/Stock/CheckR3Mat', {JBARCODE: v('MATHU')}, function (m) { if (m) document.getElementById('MinPrice').innerText = m; }); })">入库单信息</button>
<button type="button" onclick="stockCall('/Stock/StorageInBySecond', {JBARCODE: v('MATHU'), CORPCODE: '', BINNO: v('BINNO') || 'null'})">入库</button>
<button type="button" onclick="stockCall('/Stock/CancelRemark', {MATHU: v('MATHU')})">取消备注</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
