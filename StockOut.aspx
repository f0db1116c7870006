<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>常规出库</h3>
<div class="q-toolbar">
<label>条码 <input id="MATHU" size="30" /></label>
<button type="button" onclick="stockCall('/Stock/HStockOut', {MATHU: v('MATHU')})">出库</button>
<button type="button" onclick="stockCall('/Stock/FIFOStockOut', {MATHU: v('MATHU')})">先进先出出库</button>
<button type="button" onclick="stockCall('/Stock/MustOut', {MATHU: v('MATHU')})">齐套出库</button>
<br/>
<label>多个条码(逗号分隔) <input id="JBARCODES" size="60" /></label>
<button type="button" onclick="stockCall('/Stock/ReqStockOut', {JBARCODES: v('JBARCODES')})">过账</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
