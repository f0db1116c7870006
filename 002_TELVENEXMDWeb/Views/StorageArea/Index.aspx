<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>区域</h3>
<p><a href="/StorageArea/StorageAreaList">区域</a></p>
</asp:Content>
