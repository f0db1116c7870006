<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>转换包装台与零件关系</h3>
<p><a href="/CpackPlaceMat/CpackPlaceMatList">转换包装台与零件关系</a></p>
</asp:Content>
