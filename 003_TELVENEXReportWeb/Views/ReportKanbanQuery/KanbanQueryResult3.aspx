<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.KanbanQuery3Model>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板基础信息查询结果</h3>
<% Html.RenderPartial("KanbanQueryCounters", Model); %>
<div class="q-toolbar">
    <a href="/ReportKanbanQuery/KanbanQueryList">返回查询</a>
    <button type="button" onclick="exportExcel('/ReportKanbanQuery/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script>
</asp:Content>
