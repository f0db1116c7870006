<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.RepTransportFormModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>运单信息</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="this.FirstInFlag.value = '1'; List(1); return false;">
    <input type="hidden" name="FirstInFlag" value="" />
    <label>运单号 <input type="text" name="TRANSPORTFORMNO" /></label>
    <label>运单状态 <select name="ISOK"><option value=""></option><option value="1">已全部入库</option><option value="0">未全部入库</option></select></label>
    <label>运单扫描人 <input type="text" name="CREATEUSER" /></label>
    <label>承运商 <input type="text" name="LIFNR" /></label>
    <label>要货地编号 <input type="text" name="PLACEDISNO" /></label>
    <label>要货地名称 <input type="text" name="DESCRIBE_SITE" /></label>
    <label>运单扫描时间 <input type="date" name="BEGINDATE" value="<%: Model.BEGINDATE %>" /> ~ <input type="date" name="ENDDATE" value="<%: Model.ENDDATE %>" /></label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/RepTransportForm/ExportExcel')">导出</button></div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    function ShowDetail(r) { openAppWindow1('/RepTransportForm/RepTransportFormDetailList?TRANSPORTFORMNO=' + encodeURIComponent(r.TRANSPORTFORMNO) + '&MS=', '运单明细'); }
</script>
</asp:Content>
