<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.Report.Web.Models.KanbanQueryModel>" %>
<table class="q-grid" id="counters">
    <tr><th>条码数</th><th></th><th>总数</th><th>确认</th><th>入库</th><th>出库</th><th>删除</th></tr>
    <tr><td rowspan="3"><%: Model.RequestHUCount %></td><th>国产化</th><td><%: Model.CountryCount %></td><td><%: Model.CountryConfirm %></td><td><%: Model.CountryImport %></td><td><%: Model.CountryExport %></td><td><%: Model.CountryDelete %></td></tr>
    <tr><th>CKD</th><td><%: Model.CKDCount %></td><td><%: Model.CKDConfirm %></td><td><%: Model.CKDImport %></td><td><%: Model.CKDExport %></td><td><%: Model.CKDDelete %></td></tr>
    <tr><th>自制件</th><td><%: Model.ZZJCount %></td><td><%: Model.ZZJConfirm %></td><td><%: Model.ZZJImport %></td><td><%: Model.ZZJExport %></td><td><%: Model.ZZJDelete %></td></tr>
</table>
