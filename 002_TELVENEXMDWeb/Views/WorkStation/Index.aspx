<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工位</h3>
<p><a href="/WorkStation/WorkStationList">工位</a></p>
</asp:Content>
