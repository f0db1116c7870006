<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.Alert.NoPrintRequestModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>备货单未打印报警</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <label>提交超过(分钟) <input form="searchForm" type="text" name="ALERTMIN" value="<%: Model.ALERTMIN %>" /></label>
    <label>要货日期从 <input form="searchForm" type="date" name="REQUESTDATEBEGIN" value="<%: Model.REQUESTDATEBEGIN %>" /></label>
    <label>到 <input form="searchForm" type="date" name="REQUESTDATEEND" value="<%: Model.REQUESTDATEEND %>" /></label>
    <label>刷新间隔(分钟) <input form="searchForm" type="text" name="REFTIME" value="<%: Model.REFTIME %>" onchange="qmRefresh(this.value)" /></label>
    <button type="button" onclick="exportExcel('/AlertNoPrintRequest/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    var qmTimer;
    // Every REFTIME minutes the grid reloads through RefDataGrid with the same fields.
    function qmRefresh(m) {
        clearInterval(qmTimer); m = parseInt(m, 10);
        if (m > 0) { document.getElementById('grid').setAttribute('data-url', '/AlertNoPrintRequest/RefDataGrid'); qmTimer = setInterval(function () { List(qmPage); }, m * 60000); }
    }
</script>
</asp:Content>
