<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.KanbanTimelinessModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板到货及时性分析</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><label>是否超时 <select name="IsOverTime" data-url="/ReportKanbanTimeliness/GetIsOvertimeDataSource" data-value="<%: Model.IsOverTime %>"></select></label> <label>数据库 <select name="SelectDatabases" data-url="/ReportKanbanTimeliness/GetDataSources" data-value="<%: Model.SelectDatabases %>"></select></label> <input type="hidden" name="FirstInFlag" value="1" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="exportExcel('/ReportKanbanTimeliness/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
