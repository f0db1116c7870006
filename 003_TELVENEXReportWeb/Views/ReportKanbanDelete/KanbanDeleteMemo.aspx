<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.KanbanDeleteModel>" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /></head>
<body>
<p>看板 <b><%: Model.RequestHU %></b> 删除后不再出现在看板删除列表中，在看板基础信息查询中计为已删除；删除记录删除时间与删除人。</p>
<form method="post" action="/ReportKanbanDelete/KanbanDeleteMethod" target="_parent">
    <input type="hidden" name="selectKey" value="<%: Model.RequestHU %>" />
    <button type="submit">删除此看板</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
</body></html>
