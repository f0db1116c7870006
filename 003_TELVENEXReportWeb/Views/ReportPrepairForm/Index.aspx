<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>发布看板报表</h3>
<p><a href="/ReportPrepairForm/ReportPrepairForm">发布看板报表</a></p>
</asp:Content>
