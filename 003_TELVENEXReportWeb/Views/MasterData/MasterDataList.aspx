<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.MasterDataModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>主数据核查</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="List(1);return false;">
    <label>零件号 <input type="text" name="MATERIALNO" maxlength="18" /></label> <button type="submit">查询</button>
</form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/MasterData/ExportExcel')">导出</button> <span style="color:green">●</span> 已维护 <span style="color:red">●</span> 未维护</div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    // The ● of each check is green when its hidden raw column is "1", red otherwise.
    function qmDot(v) { return 'color:' + (v === '1' ? 'green' : 'red'); }
    function WorkStationStyle(value, row) { return qmDot(row.WORKSTATION); }
    function SourceListStyle(value, row) { return qmDot(row.SOURCELIST); }
    function QutaStyle(value, row) { return qmDot(row.QUTA); }
    function StatusStyle(value, row) { return qmDot(row.STATUS); }
</script>
</asp:Content>
