<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>刀座出库</h3>
<div class="q-toolbar">
<label>多个条码(逗号分隔) <input id="JBARCODES" size="60" /></label>
<button type="button" onclick="stockCall('/Stock/DZDWStockOut', {JBARCODES: v('JBARCODES')})">刀座单位出库</button>
<button type="button" onclick="stockCall('/Stock/DZDWMustOutReq', {JBARCODES: v('JBARCODES')})">刀座单位齐套出库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
