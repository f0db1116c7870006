<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>料箱汇总</h3>
<a href="/ReportGoodbox/ReportGoodboxList">查询</a>
</asp:Content>
