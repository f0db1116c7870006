<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>通用件累计量查询</h3>
<a href="/InterchangeableRequest/InterchangeableRequestList">查询</a>
</asp:Content>
