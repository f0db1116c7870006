<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>备货及时率</h3>
<p><a href="/ReportMatBackUp/MatBackUpList">备货及时率</a></p>
</asp:Content>
