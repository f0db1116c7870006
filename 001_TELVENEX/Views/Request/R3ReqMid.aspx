<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMRequestmaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>中转包装要货</h3>
<% ViewData["mode"] = "single"; ViewData["save"] = "/Request/NewSaveSingle"; Html.RenderPartial("ReqForm", Model); %>
</asp:Content>
