<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>高低储报警</h3>
<p><a href="/Alert/LowerList">高低储报警</a></p>
</asp:Content>
