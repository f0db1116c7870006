<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The return pages' form: corp = staging area (备货区) else bin return (上架); count adds engine codes (ReturnMotorList). --%>
<% bool corp = (bool)ViewData["corp"], count = (bool)ViewData["count"]; %>
<form id="rbForm" method="post" action="<%= ViewData["action"] %>" class="q-edit" onsubmit="return rbSubmit()">
<label>条码/零件号 <input name="No" required="required" onchange="rbLookup()" /></label> <span id="rbInfo"></span><br />
<input type="hidden" name="NoKind" /><input type="hidden" name="StockInfoID" /><input type="hidden" name="FactoryID" />
<% if (corp) { %>
<label>仓库 <select name="CorpID" data-url="/Dict/GetWarehouseByPapsComboxSource"></select></label>
<label>库位 <input name="StorageBin" /></label>
<label><input type="checkbox" name="IsCheckLoc" value="true" />是否跳过库位认证</label>
<label>批次 <input name="BatchNo" required="required" /></label>
<% } else { %>
<label>库位 <select name="StorageBinID" onchange="this.form.StorageBin.value=this.selectedIndex>=0?this.options[this.selectedIndex].text:''"></select></label>
<input type="hidden" name="StorageBin" />
<% } %>
<label>数量 <input name="Amount" value="1" /></label><br />
<label>退货原因 <select name="StoreReturnReason" data-url="/Dict/GetDictList?kind=returnreason"></select></label>
<label>原因描述 <input name="ReturnReasonDes" /></label>
<% if (count) { %>
<br /><label>发动机号 <input id="rbMotor" /></label> <button type="button" onclick="rbAddMotor()">添加</button> <span id="rbMotors"></span>
<input type="hidden" name="ReturnMotorList" value="[]" />
<% } %>
<br /><button type="submit">退货</button>
</form>
<script type="text/javascript">
var rbForm = document.getElementById('rbForm'), rbCodes = [];
function rbLookup() {
    var no = rbForm.No.value.trim(); if (!no) return;
    rbForm.NoKind.value = no.length >= 20 ? '1' : '0';
    qmRequest('GET', '<%= corp ? "/ReturnBin/GetCorpReturnBinData" : "/ReturnBin/GetStockInfoByNO" %>?no=' + encodeURIComponent(no), null, function (t) {
        var rows = JSON.parse(t) || [], r = rows[0];
        if (!r) { showTitle('未找到：' + no); return; }
        showTitle(''); rbForm.StockInfoID.value = r.STOCKINFOID || ''; rbForm.FactoryID.value = r.WERKSID || '';
        document.getElementById('rbInfo').textContent = (r.MATERIALNO || '') + ' ' + (r.MATERIALNAME || '') + (r.BINNO ? ' 原库位 ' + r.BINNO : '');
        if (rbForm.StorageBinID) qmRequest('GET', '/ReturnBin/GetBinByWorkID?no=' + encodeURIComponent(no), null, function (b) {
            var h = ''; JSON.parse(b).forEach(function (o) { h += '<option value="' + qmEsc(o.BINID) + '">' + qmEsc(o.BINNO) + '</option>'; });
            rbForm.StorageBinID.innerHTML = h; rbForm.StorageBinID.onchange();
        });
    });
}
function rbAddMotor() {
    var m = document.getElementById('rbMotor'); if (!m.value.trim()) return;
    rbCodes.push({ MotorCode: m.value.trim() }); m.value = '';
    rbForm.ReturnMotorList.value = JSON.stringify(rbCodes);
    document.getElementById('rbMotors').textContent = rbCodes.map(function (c) { return c.MotorCode; }).join(', ');
}
function rbSubmit() { if (!rbForm.No.value.trim()) { showTitle('请扫描条码或输入零件号'); return false; } return true; }
</script>
