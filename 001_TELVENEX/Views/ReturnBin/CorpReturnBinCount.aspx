<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.CorpReturnBinModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>备货区退货入库(发动机号)</h3>
<% ViewData["corp"] = true; ViewData["count"] = true; ViewData["action"] = "/ReturnBin/ExeCorpReturnBinCount"; Html.RenderPartial("ReturnForm"); %>
</asp:Content>
