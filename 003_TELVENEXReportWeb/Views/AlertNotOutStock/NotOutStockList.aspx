<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.Alert.NotOutStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>未出库超时报警</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <label>入库超过(小时) <input form="searchForm" type="text" name="ALERTHOUR" value="<%: Model.ALERTHOUR %>" /></label>
    <button type="button" onclick="exportExcel('/AlertNotOutStock/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
