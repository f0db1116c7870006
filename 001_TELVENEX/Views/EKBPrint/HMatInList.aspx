<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.EKBAgainPrintModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>成品入库重打</h3>
<% Html.RenderPartial("EkbSearch", Model); %>
<div class="q-toolbar"><button type="button" onclick="ekbPrint('/EKBPrint/EKBHMatInPrint?ids=', InUpdate)">重打</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
