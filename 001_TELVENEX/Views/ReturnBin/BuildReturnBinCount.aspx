<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.BuildReturnBinModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>退货上架(发动机号)</h3>
<% ViewData["corp"] = false; ViewData["count"] = true; ViewData["action"] = "/ReturnBin/ExeBuildReturnBinCount"; Html.RenderPartial("ReturnForm"); %>
</asp:Content>
