<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>刀座入库(旧)</h3>
<div class="q-toolbar">
<label>条码 <input id="JBARCODE" size="30" /></label>
<label>库位 <input id="BINNO" size="10" /></label>
<button type="button" onclick="stockCall('/Stock/StorageInDZSave', {JBARCODE: v('JBARCODE'), BINNO: v('BINNO') || 'null'})">入库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
