<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>自制品入库、出库</h3>
<div class="q-toolbar">
<label>条码 <input id="MATHU" size="30" /></label>
<button type="button" onclick="stockCall('/Stock/StockInZZJ', {MATHU: v('MATHU')})">整装机入库</button>
<button type="button" onclick="stockCall('/Stock/StockOutBySingle', {MATHU: v('MATHU')})">出库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
