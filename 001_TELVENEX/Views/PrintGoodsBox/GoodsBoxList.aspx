<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.PrintGoodsBoxModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>料箱汇总单</h3>
<form id="searchForm" class="q-search" onsubmit="this.FirstInFlag.value='ok';List(1);return false;">
<input type="hidden" name="FirstInFlag" value="<%: Model.FirstInFlag %>" />
<label>汇总单号 <input name="GETMATERIALSNO" value="<%: Model.GETMATERIALSNO %>" /></label>
<label>创建人 <input name="CREATEUSER" value="<%: Model.CREATEUSER %>" /></label>
<label>打印状态 <select name="PRINTFLG" data-url="/Dict/GetFixedComboxSource?kind=PRINTFLAG1" data-value="<%: Model.PRINTFLG %>"></select></label>
<label>创建时间 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /></label> - <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" />
<button type="submit">查询</button></form>
<div class="q-toolbar"><button type="button" onclick="gbPrint()">打印</button></div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
var gbIds = '';
function ShowDetail(row) { openAppWindow1('/PrintGoodsBox/ShowDetail?GETMATERIALSNO=' + encodeURIComponent(row.GETMATERIALSNO), '料箱明细'); }
function gbPrint() {
    var k = getSelectKeys(); if (!k.length) { showTitle('请选择料箱汇总单'); return; }
    gbIds = k.join(':'); _showProgress();
    openAppWindow1('/PrintGoodsBox/AutoPrint?ids=' + encodeURIComponent(gbIds), '打印');
    document.querySelector('#q-dialog iframe').onload = UpdateState;
}
function UpdateState() {
    qmRequest('POST', '/PrintGoodsBox/UpdateState', new URLSearchParams({ id: gbIds }).toString(), function (t) { var r = JSON.parse(t); showTitle(r ? r : '已打印'); List(1); _closeProgress(); });
}
</script>
</asp:Content>
