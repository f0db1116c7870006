<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.RepTransportFormDetailModel>" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<h3>运单明细 <%: Model.TRANSPORTFORMNO %></h3>
<form id="searchForm" method="post"><input type="hidden" name="TRANSPORTFORMNO" value="<%: Model.TRANSPORTFORMNO %>" /></form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/RepTransportForm/ExportDetail')">导出</button></div>
<%= Html.QGrid(Model) %>
</body></html>
