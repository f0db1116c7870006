<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>零件高低储报警</h3>
<p><a href="/ReportMatLowUpp/List">零件高低储报警</a></p>
</asp:Content>
