<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>零件类别</h3>
<p><a href="/MaterialSort/MaterialSortList">零件类别</a></p>
</asp:Content>
