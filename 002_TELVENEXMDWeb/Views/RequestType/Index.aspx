<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>要货类型</h3>
<p><a href="/RequestType/List">要货类型</a></p>
</asp:Content>
