<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.RepPicStockInModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>人员工作负荷统计</h3>
<form id="searchForm" class="q-search" method="post" action="/RepPicStockIn/RepPicStockInList">
    <label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>" onchange="this.form.CORPCODE.value = this.selectedIndex >= 0 ? this.options[this.selectedIndex].text : ''"><option value=""></option></select></label>
    <input type="hidden" name="CORPCODE" value="<%: Model.CORPCODE %>" />
    <label>日期 <input type="text" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /> ~ <input type="text" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" /></label>
    <button type="submit">统计</button> <button type="button" onclick="exportExcel('/RepPicStockIn/ExportExcel')">导出</button>
</form>
<div id="chart"></div>
<table class="q-grid"><thead><tr><th>人员</th><th>入库数量</th></tr></thead><tbody>
<% foreach (var r in Model.Records) { %><tr><td><%: r.USERNAME %></td><td><%: r.AMOUNT %></td></tr><% } %>
</tbody></table>
<script type="text/javascript">
    // One bar per user from INFO ([{label|name, value|y, color}]).
    (function () {
        var d = <%= string.IsNullOrEmpty(Model.INFO) ? "[]" : Model.INFO %>, max = 1, html = '';
        d.forEach(function (o) { max = Math.max(max, o.value != null ? o.value : o.y); });
        d.forEach(function (o) { var v = o.value != null ? o.value : o.y;
            html += '<div>' + qmEsc(o.label || o.name) + ' <span style="display:inline-block;height:12px;width:' + Math.round(300 * v / max) + 'px;background:' + o.color + '"></span> ' + v + '</div>'; });
        document.getElementById('chart').innerHTML = html;
    })();
</script>
</asp:Content>
