<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMRequestmaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>多条码要货</h3>
<% ViewData["mode"] = "more"; ViewData["save"] = "/Request/SaveMore"; Html.RenderPartial("ReqForm", Model); %>
</asp:Content>
