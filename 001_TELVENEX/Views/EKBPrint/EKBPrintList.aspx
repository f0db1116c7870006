<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.EKBHomemadeModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>领料单打印</h3>
<% Html.RenderPartial("EkbSearch", Model); %>
<div class="q-toolbar"><button type="button" onclick="ekbPrint('/EKBPrint/EKBAutoPrint?ids=')">打印</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
