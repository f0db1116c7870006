<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>自制件器具</h3>
<p><a href="/UtenSil/UtenSilList">自制件器具</a></p>
</asp:Content>
