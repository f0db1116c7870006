<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<!DOCTYPE html>
<html><head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<table class="q-grid">
<tr><th></th><th>供应商</th><th>采购凭证</th><th>项目</th><th>计划数</th><th>立库备货</th><th>非立库备货</th><th>差异</th><th>报价单</th></tr>
<% foreach (var m in Model.ResultList) { %>
<tr><td><input type="radio" name="make" value="<%: m.LIFNR %>" /></td><td><%: m.LIFNR %></td><td><%: m.EBELN %></td><td><%: m.EBELP %></td><td><%: m.PLAN %></td><td><%: m.INSTOCK %></td><td><%: m.NOINSTOCK %></td><td><%: m.DIFF %></td><td><%: m.QUOTE %></td></tr>
<% } %>
</table>
<button type="button" onclick="var c = document.querySelector('input[name=make]:checked'); if (!c) { showTitle('请选择供应商'); return; }
 qmRequest('POST', '/Stock/Save', 'make=' + encodeURIComponent(c.value), function (t) { var m = JSON.parse(t); if (m) { showTitle(m); return; }
 parent.document.getElementById('MinPriceG').innerText = '要货成功'; parent.closeAppWindow1(); })">确定</button>
</body></html>
