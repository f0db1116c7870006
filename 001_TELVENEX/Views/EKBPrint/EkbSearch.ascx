<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<System.Web.Mvc.Html.QDGModel>" %>
<% Func<string, object> v = n => Model.GetType().GetProperty(n).GetValue(Model, null); %>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>要货日期 <input type="date" name="REQUIREDATEBEGIN" value="<%: v("REQUIREDATEBEGIN") %>" /></label> - <input type="date" name="REQUIREDATEEND" value="<%: v("REQUIREDATEEND") %>" />
<label>仓库 <select name="CORPID" data-url="/Dict/GetWarehouseByPapsComboxSource"></select></label>
<label>零件号 <input name="MATERIALNO" /></label>
<button type="submit">查询</button></form>
<script type="text/javascript">
// Opens the print page of the checked slips in a dialog; after it has loaded, done() runs (the print page's own callback names a script the print page cannot call).
var ekbIds = '';
function ekbPrint(url, done) {
    var k = getSelectKeys(); if (!k.length) { showTitle('请选择领料单'); return; }
    ekbIds = k.join(':'); _showProgress(); openAppWindow1(url + encodeURIComponent(ekbIds), '打印');
    if (done) document.querySelector('#q-dialog iframe').onload = done;
}
function ekbPost(url, body) {
    qmRequest('POST', url, new URLSearchParams(body).toString(), function (t) { var r = JSON.parse(t); showTitle(r ? r : '已记录'); List(1); _closeProgress(); });
}
function noInPrint(ids, content) {
    ekbIds = ids; window.noInContent = content; closeAppWindow1(); _showProgress();
    openAppWindow1('/EKBPrint/UpdateNumPrint?ids=' + encodeURIComponent(ids) + '&content=' + encodeURIComponent(content), '打印');
    document.querySelector('#q-dialog iframe').onload = NoInUpdate;
}
function InUpdate() { ekbPost('/EKBPrint/InUpdate', { ids: ekbIds }); }
function NoInUpdate() { ekbPost('/EKBPrint/NoInUpdate', { ids: ekbIds, content: window.noInContent }); }
</script>
