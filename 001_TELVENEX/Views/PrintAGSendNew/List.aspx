<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.RepSendFormModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板上线送货清单</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <label>要货时间 <input type="date" name="REQUESTTIMEBEGIN" form="searchForm" value="<%: Model.REQUESTTIMEBEGIN %>" /> - <input type="date" name="REQUESTTIMEEND" form="searchForm" value="<%: Model.REQUESTTIMEEND %>" /></label>
    <button type="button" onclick="printForms('/PrintAGSendNew/AutoPrint')">补打送货清单</button>
    <button type="button" onclick="printForms('/PrintAGSendNew/AutoPrintMoSonSendForm')">子母车备货单打印</button>
</div>
<%= Html.QGrid(Model) %>
<iframe id="printFrame" name="printFrame" style="position:absolute;left:-3000px;width:900px;height:600px"></iframe>
<script type="text/javascript">
    var printedIds = '';
    // Prints the checked forms in the frame; the print page calls back the update below.
    function printForms(url) {
        var keys = getSelectKeys();
        if (!keys.length) { showTitle('请选择备货单'); return; }
        printedIds = keys.join(':'); _showProgress();
        document.getElementById('printFrame').src = url + '?ids=' + encodeURIComponent(printedIds);
    }
    document.getElementById('printFrame').onload = function () { var e = this.contentDocument && this.contentDocument.querySelector('.q-error'); if (e) showTitle(e.textContent); };
    function markPrinted(url) {
        qmRequest('POST', url, 'ids=' + encodeURIComponent(printedIds), function (t) { var r = JSON.parse(t); showTitle(r ? '更新打印状态失败：' + r : '已打印：' + printedIds); List(qmPage); });
    }
    function ShowDetail(row) { openAppWindow1('/PrintAGSendNew/ShowDetail?formIndex=' + encodeURIComponent(row.FORMINDEX), '备货单明细'); }
    function ReSendFromPrintNewUpdate() { markPrinted('/PrintAGSendNew/ReSendFromPrintNewUpdate'); }
</script>
</asp:Content>
