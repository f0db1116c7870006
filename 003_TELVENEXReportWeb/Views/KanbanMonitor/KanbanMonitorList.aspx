<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.Report.KanbanMonitorModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板状态监控</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/KanbanMonitor/ExportExcel')">导出</button></div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    // 数据范围 is chosen from /Dict/GetDataAreaSources.
    (function () {
        var i = document.getElementsByName('DataArea')[0], s = document.createElement('select');
        s.name = 'DataArea'; i.parentNode.replaceChild(s, i); qmLoadCombo(s, '/Dict/GetDataAreaSources');
    })();
</script>
</asp:Content>
