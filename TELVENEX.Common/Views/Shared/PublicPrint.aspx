<%@ Page Language="C#" MasterPageFile="~/Views/Shared/PrintMaster.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Common.Web.Models.PrintInfoModel>" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server"><style type="text/css"><%= Model.PageCss %></style></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Model.Html %>
<script type="text/javascript">window.addEventListener('load', function () { qmPrint('<%= Model.PrintAction %>', '<%= HttpUtility.JavaScriptStringEncode(Model.CallBackFunction) %>'); });</script>
</asp:Content>
