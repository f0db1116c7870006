<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.GoodsConcentrateModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>要货集中率</h3>
<form id="searchForm" class="q-search" method="post" action="/ReportGoodsConcentrate/GoodsConcentrateList">
    <label>要货日期 <input type="date" name="REQUESTTIME" value="<%: Model.REQUESTTIME %>" /></label>
    <label>统计时间间隔(分钟) <input type="number" name="StatisticalTime" value="<%: Model.StatisticalTime > 0 ? Model.StatisticalTime.ToString() : "60" %>" /></label>
    <label>工厂 <input type="text" name="WERKSNO" value="<%: Model.WERKSNO %>" /></label>
    <label>零件号 <input type="text" name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
    <label>仓库 <input type="text" name="CORPCODE" value="<%: Model.CORPCODE %>" /></label>
    <input type="hidden" name="BlnSearch" value="1" />
    <button type="submit">查询</button>
    <button type="button" onclick="exportExcel('/ReportGoodsConcentrate/ExportExcel')">导出</button>
</form>
<table id="chart" class="q-grid"></table>
<script type="text/javascript">
    (function () {
        var data = <%= string.IsNullOrEmpty(Model.Info) ? "[]" : Model.Info %>, max = 1, html = '<tr><th>时间段</th><th>要货数</th><th style="width:400px"></th></tr>';
        data.forEach(function (d) { max = Math.max(max, parseInt(d.rate, 10) || 0); });
        data.forEach(function (d) {
            html += '<tr><td>' + qmEsc(d.times) + '</td><td style="text-align:right">' + qmEsc(d.rate) + '</td><td><div style="height:12px;background:' + qmEsc(d.color)
                + ';width:' + Math.round(400 * (parseInt(d.rate, 10) || 0) / max) + 'px"></div></td></tr>';
        });
        document.getElementById('chart').innerHTML = data.length ? html : '';
    })();
</script>
</asp:Content>
