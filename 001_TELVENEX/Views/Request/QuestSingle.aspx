<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMRequestmaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>单项要货</h3>
<% ViewData["mode"] = "single"; ViewData["save"] = "/Request/Save"; Html.RenderPartial("ReqForm", Model); %>
</asp:Content>
