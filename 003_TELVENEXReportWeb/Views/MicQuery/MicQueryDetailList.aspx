<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.MicQueryDetailModel>" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<h3>动态明细 <%: Model.MATHU %> 零件号 <%: Model.MATERIALNO %> 仓库 <%: Model.CORPCODE %> 工厂 <%: Model.WERKSNO %> 路线 <%: Model.LINENO %> 库位 <%: Model.BINNO %></h3>
<form id="searchForm" method="post">
<% foreach (string k in new[] { "MATERIALID", "MATHU", "WERKSID", "LINEID", "BINID", "CORPID", "DYNAMICSTATUS", "STOCKINFOID" }) { %>
    <input type="hidden" name="<%= k %>" value="<%: typeof(TELVENEX.Report.Web.Models.MicQueryDetailModel).GetProperty(k).GetValue(Model, null) %>" /><% } %>
    <input type="hidden" name="CREATEDATEBEGIN" value="<%: Model.indate %>" /><input type="hidden" name="CREATEDATEEND" value="<%: Model.enddate %>" />
</form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/MicQuery/ExportStockDetail')">导出</button></div>
<%= Html.QGrid(Model) %>
</body></html>
