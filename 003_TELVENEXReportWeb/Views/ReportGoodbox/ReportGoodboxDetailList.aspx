<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.RepGoodBoxDetailModel>" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<h3>料箱汇总 <%: Model.GOODBOXNO %></h3>
<%= Html.QGrid(Model) %>
</body></html>
