<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>运单</h3>
<p><a href="/TransportForm/TransportFormDeal">运单接收</a></p>
</asp:Content>
