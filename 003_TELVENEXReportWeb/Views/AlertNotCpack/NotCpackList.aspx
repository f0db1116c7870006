<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.Alert.NotCpackModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>转换包装超时报警</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <label>出库超过(小时) <input form="searchForm" type="text" name="ALERTHOUR" value="<%: Model.ALERTHOUR %>" /></label>
    <label>仓库 <input form="searchForm" type="text" name="CORPCODE" /></label>
    <label>路线 <input form="searchForm" type="text" name="LINENO" /></label>
    <label>零件号 <input form="searchForm" type="text" name="MATERIALNO" /></label>
    <label>看板号 <input form="searchForm" type="text" name="MATHU" /></label>
    <label>批次 <input form="searchForm" type="text" name="BATCH" /></label>
    <button type="button" onclick="exportExcel('/AlertNotCpack/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
