<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>焊装出库</h3>
<div class="q-toolbar">
<label>条码 <input id="MATHU" size="30" /></label>
<button type="button" onclick="stockCall('/Stock/HStockOut', {MATHU: v('MATHU')})">焊装出库</button>
<br/>
<label>多个条码(逗号分隔) <input id="JBARCODES" size="60" /></label>
<button type="button" onclick="stockCall('/Stock/HStockOutByWeldingJ', {JBARCODES: v('JBARCODES')})">焊装登入出库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
