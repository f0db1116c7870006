<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.CWDiffDealModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>SAP差异处理</h3>
<% ViewData["p"] = ""; Html.RenderPartial("DiffForm", Model); %>
</asp:Content>
