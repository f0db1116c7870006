<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>MaterialForPAD</h3>
<p><a href="/MaterialForPAD/MaterialForPADList">MaterialForPAD</a></p>
</asp:Content>
