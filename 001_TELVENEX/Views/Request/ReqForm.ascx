<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.PLP.Web.Models.Bus.MMRequestmaterialModel>" %>
<%-- The request pages' form. mode: special (posts to SaveSpecial), single (saves one scanned label by Ajax), more (a list of labels). --%>
<% string mode = (string)ViewData["mode"], save = (string)ViewData["save"]; %>
<form id="reqForm" method="post" action="/Request/SaveSpecial" class="q-edit" onsubmit="return reqSubmit()">
<label>仓库 <select name="CORPID" data-url="/Dict/GetUserCorpComBoxDataSource" onchange="reqCorp(this)"></select></label>
<input type="hidden" name="CORPCODE" />
<span id="divLine"><% Html.RenderPartial("LineInputUserControl", new TELVENEX.PLP.Web.Models.Bus.MMStockModel()); %></span>
<label><%= mode == "special" ? "零件号" : "条码" %> <input name="JB" id="JB" value="<%: Model.HIDJBARCODE %>" onkeydown="if(event.keyCode==13){reqCheck();return false;}" /></label>
<button type="button" onclick="reqCheck()">校验</button>
<% if (mode == "special") { %>
<label>送料点 <select name="sendplaceid" id="sendplaceid"></select></label>
<label>数量 <input name="MATCOUNT" value="1" /></label>
<% } %>
<input type="hidden" name="materialid" /><input type="hidden" name="materialno" /><input type="hidden" name="werksID" />
<span id="matInfo"></span>
<button type="submit">保存</button>
<% if (mode == "single") { %>
<label>供应商编码 <input id="make" size="10" /></label>
<button type="button" onclick="var p = reqFields(); p.set('workid', document.getElementById('make').value); qmRequest('POST', '/Request/RequestSupplier', p.toString(), reqDone)">供应商要货</button>
<% } %>
</form>
<% if (mode == "more") { %><table class="q-grid" id="moreRows"><thead><tr><th>序号</th><th>条码</th><th>零件号</th><th></th></tr></thead><tbody></tbody></table><% } %>
<script type="text/javascript">
var reqMode = '<%= mode %>', reqSave = '<%= save %>', reqRows = [];
function reqForm() { return document.getElementById('reqForm'); }
function reqCorp(sel) {
    var f = reqForm(); f.CORPCODE.value = sel.selectedIndex > 0 ? sel.options[sel.selectedIndex].text : '';
    qmRequest('GET', '/Request/UpdateDivLine?CORPID=' + encodeURIComponent(sel.value), null, function (html) {
        var d = document.getElementById('divLine'); d.innerHTML = html; d.querySelectorAll('select[data-url]').forEach(function (s) { qmLoadCombo(s); });
    });
}
function reqFields() { var p = qmParams(reqForm()); return p; }
function reqCheck() {
    var f = reqForm(), jb = f.JB.value.trim(); if (!jb) { showTitle('请扫描或输入'); return; }
    var url = reqMode == 'special' ? '/Request/CheckMaterial' : '/Request/CheckHu';
    qmRequest('POST', url, reqFields().toString(), function (text) {
        var r = JSON.parse(text), m = r.ReturnModel;
        if (!r.result) { showTitle(r.msg); return; }
        f.materialid.value = m.MATERIALID || ''; f.materialno.value = m.MATERIALNO || ''; f.werksID.value = m.WERKSID || '';
        document.getElementById('matInfo').textContent = (m.MATERIALNO || '') + ' ' + (m.MATERIALNAME || '');
        showTitle('');
        if (reqMode == 'special') {
            var q = new URLSearchParams({ MATID: m.MATERIALNO, CORPID: f.CORPID.value, LineID: f.LINEID ? f.LINEID.value : '' });
            qmRequest('POST', '/Request/CheckSendPlaceList', q.toString(), function (t) {
                var s = JSON.parse(t), sel = document.getElementById('sendplaceid'), h = '';
                (s.dt || []).forEach(function (o) { h += '<option value="' + qmEsc(o.SENDPLACENO) + '">' + qmEsc(o.SENDPLACENO + ' ' + (o.SENDPLACENAME || '')) + '</option>'; });
                sel.innerHTML = h; if (!s.result) showTitle(s.msg);
            });
        }
        if (reqMode == 'more') {
            if (reqRows.some(function (x) { return x.MATHU == m.MATHU; })) { showTitle('条码已扫描：' + m.MATHU); return; }
            reqRows.push({ MATHU: m.MATHU, MATERIALID: m.MATERIALID, MATERIALNO: m.MATERIALNO, CORPID: f.CORPID.value, CORPCODE: f.CORPCODE.value, LINEID: f.LINEID ? f.LINEID.value : '', LINENO: f.LINENO.value });
            reqDraw(); f.JB.value = '';
        }
    });
}
function reqDraw() {
    var h = ''; reqRows.forEach(function (r, i) { h += '<tr><td>' + (i + 1) + '</td><td>' + qmEsc(r.MATHU) + '</td><td>' + qmEsc(r.MATERIALNO) + '</td><td><a href="javascript:deleteMatNo(\'' + qmEsc(r.MATHU) + '\')">删除</a></td></tr>'; });
    document.querySelector('#moreRows tbody').innerHTML = h;
}
function deleteMatNo(mathu) { reqRows = reqRows.filter(function (r) { return r.MATHU != mathu; }); reqDraw(); }
function reqDone(text) { var r = JSON.parse(text); showTitle(r.Msg); if (r.IsSuccess) { reqRows = []; if (reqMode == 'more') reqDraw(); reqForm().JB.value = ''; } }
function reqSubmit() {
    if (reqMode == 'special') return true;
    if (reqMode == 'single') { qmRequest('POST', reqSave, reqFields().toString(), reqDone); return false; }
    if (!reqRows.length) { showTitle('请先扫描条码'); return false; }
    if (reqSave == '/Request/SaveMore') qmSubmit(reqSave, { RequestInfoList: JSON.stringify(reqRows) });
    else qmRequest('POST', reqSave, new URLSearchParams({ RequestInfoList: JSON.stringify(reqRows) }).toString(), reqDone);
    return false;
}
</script>
