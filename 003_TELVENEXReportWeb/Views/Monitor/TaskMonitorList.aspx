<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.Sys.MonitorInfoModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>数据任务监控</h3>
<div class="q-toolbar"><a href="/Monitor/TaskLogList">任务日志</a></div>
<%= Html.QGrid(Model) %>
</asp:Content>
