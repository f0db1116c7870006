<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.CorpReturnBinModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>备货区退货入库</h3>
<% ViewData["corp"] = true; ViewData["count"] = false; ViewData["action"] = "/ReturnBin/ExeCorpReturnBin"; Html.RenderPartial("ReturnForm"); %>
</asp:Content>
