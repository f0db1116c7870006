<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.MicQueryModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>动态信息查询</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="this.FirstInFlag.value = '1'; List(1); return false;">
    <input type="hidden" name="FirstInFlag" value="" /><input type="hidden" name="ids" value="" />
    <label>零件条码 <input type="text" name="MATHU" value="<%: Model.MATHU %>" /></label>
    <label>零件号 <input type="text" name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
    <label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>"><option value=""></option></select></label>
    <label>工厂 <select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>"><option value=""></option></select></label>
    <label>路线 <input type="text" name="LINENO" value="<%: Model.LINENO %>" /></label>
    <label>库位 <input type="text" name="BINNO" value="<%: Model.BINNO %>" /></label>
    <label>入库时间 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /> ~ <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" /></label>
    <label>状态 <select name="DYNAMICSTATUS"><option value=""></option><option value="3">在库</option><option value="4">出库</option><option value="8">库存移位</option></select></label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar"><button type="button" onclick="document.getElementsByName('ids')[0].value = getSelectKeys().join(':'); exportExcel('/MicQuery/ExportExcel')">导出(选中或全部)</button></div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    // The movements of one stock item, in the dialog frame.
    function ShowDetail(r) {
        var f = document.getElementById('searchForm'), q = { MATERIALID: r.MATERIALID, MATHU: r.MATHU, WERKSID: r.WERKSID, LINEID: r.LINEID, BINID: r.BINID, CORPID: r.CORPID,
            indate: f.CREATEDATEBEGIN.value, enddate: f.CREATEDATEEND.value, status: r.DYNAMICSTATUS, STOCKINFOID: r.STOCKINFOID };
        openAppWindow1('/MicQuery/MicQueryDetailList?' + Object.keys(q).map(function (k) { return k + '=' + encodeURIComponent(q[k] || ''); }).join('&'), '动态明细');
    }
</script>
</asp:Content>
