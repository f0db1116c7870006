<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMRequestmaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>通知单要货</h3>
<% ViewData["mode"] = "more"; ViewData["save"] = "/Request/SaveNewMore"; Html.RenderPartial("ReqForm", Model); %>
</asp:Content>
