<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>要货地</h3>
<p><a href="/Placedis/PlacedisList">要货地</a></p>
</asp:Content>
