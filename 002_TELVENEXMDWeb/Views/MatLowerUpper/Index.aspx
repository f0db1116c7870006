<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>零件高低储</h3>
<p><a href="/MatLowerUpper/MatLowerUpperList">零件高低储</a></p>
</asp:Content>
