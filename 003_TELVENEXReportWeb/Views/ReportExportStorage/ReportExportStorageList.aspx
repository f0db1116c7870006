<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.ReportExportStorageModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板出库结算查询</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="List(1);return false;">
    <input type="hidden" name="selectKey" value="" />
    <label>R3出库关联号 <input type="text" name="R3GIN" /></label>
    <label>零件号 <input type="text" name="MATNR" /></label>
    <label>工厂 <input type="text" name="WERKS" /></label>
    <label>供应商 <input type="text" name="LIFNR_MAKE" /></label>
    <label>批次号 <input type="text" name="CHARG" /></label>
    <label>同步状态 <input type="text" name="STATUS" /></label>
    <label>同步日期 <input type="date" name="CREATEDATEBEGIN" /> ~ <input type="date" name="CREATEDATEEND" /></label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar"><button type="button" onclick="document.getElementsByName('selectKey')[0].value = getSelectKeys().join(':'); exportExcel('/ReportExportStorage/ExportExcel')">导出(选中或全部)</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
