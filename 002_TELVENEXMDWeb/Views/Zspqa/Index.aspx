<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>特殊配额</h3>
<p><a href="/Zspqa/ZspqaList">特殊配额</a></p>
</asp:Content>
