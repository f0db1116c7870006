<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.CompQueryModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>综合查询</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="this.FirstInFlag.value = '1'; List(1); return false;">
    <input type="hidden" name="FirstInFlag" value="" />
    <label>条码号 <input type="text" name="MATHU" /></label>
    <label>零件号 <input type="text" name="MATERIALNO" /></label>
    <label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource"><option value=""></option></select></label>
    <label>工厂 <select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource"><option value=""></option></select></label>
    <label>库位 <input type="text" name="BINNO" /></label>
    <label>供应商 <input type="text" name="LIFNR_MAKE" /></label>
    <label>批次 <input type="text" name="BATCH" /></label>
    <label>承运商 <input type="text" name="CARRIER" /></label>
    <label>PLP入库时间 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /> ~ <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" /></label>
    <label>PLP出库时间 <input type="date" name="OUTSTORAGEBINDATEBEGIN" /> ~ <input type="date" name="OUTSTORAGEBINDATEEND" /></label>
    <label>要货时间 <input type="date" name="REQUESTTIMEBEGIN" /> ~ <input type="date" name="REQUESTTIMEEND" /></label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/ReportCompQuery/ExportExcel')">导出</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
