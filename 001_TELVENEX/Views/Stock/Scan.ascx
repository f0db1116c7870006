<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Scan pages of StockController: stockCall posts fields to a scan action and shows its reply
     (the text before a JSON table as the message, "" as 成功, the table's rows below);
     stockPost only posts, for the checks a page makes between scans. --%>
<div>提示：<span id="MinPrice"></span> <span id="MinPriceG"></span></div>
<table id="stockRows" class="q-grid"></table>
<script type="text/javascript">
function v(id) { return document.getElementById(id).value; }
function stockShow(r) {
    var text = r, rows = null;
    if (r && typeof r === 'object') { text = r.result ? (r.msg || '成功') : '失败：' + r.msg; rows = r.dt; }
    else { var i = String(r).search(/[\[{]/); if (i >= 0) { try { rows = JSON.parse(r.substr(i)); text = r.substr(0, i); } catch (e) { } } }
    text = String(text).replace(/^[12](?=[^|\d]|$)/, ''); // the reply's one-digit code before its message
    showTitle(text === '' && !rows ? '成功' : text);
    var t = document.getElementById('stockRows'), cols = rows && rows.length ? Object.keys(rows[0]) : [];
    t.innerHTML = cols.length ? '<tr><th>' + cols.join('</th><th>') + '</th></tr>' + rows.map(function (x) {
        return '<tr><td>' + cols.map(function (c) { return qmEsc(x[c]); }).join('</td><td>') + '</td></tr>'; }).join('') : '';
}
function stockPost(url, fields, done) {
    var p = new URLSearchParams();
    Object.keys(fields).forEach(function (k) { p.append(k, fields[k]); });
    qmRequest('POST', url, p.toString(), function (t) { done(JSON.parse(t)); });
}
function stockCall(url, fields, done) { stockPost(url, fields, function (r) { stockShow(r); if (done) done(r); }); }
</script>
