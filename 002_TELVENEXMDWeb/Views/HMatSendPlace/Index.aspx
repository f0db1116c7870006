<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>自制件发货地</h3>
<p><a href="/HMatSendPlace/HMatSendPlaceList">自制件发货地</a></p>
</asp:Content>
