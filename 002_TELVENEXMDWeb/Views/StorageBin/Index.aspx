<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>库位</h3>
<p><a href="/StorageBin/StorageBinList">库位</a></p>
</asp:Content>
