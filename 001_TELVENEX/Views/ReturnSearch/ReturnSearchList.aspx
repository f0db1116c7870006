<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.ReturnSearchModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>退货信息检索</h3>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>退货时间 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /></label> - <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" />
<label>条码号 <input name="MATHU" value="<%: Model.MATHU %>" /></label>
<label>零件号 <input name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
<label>仓库 <select name="CORPID" data-url="/Dict/GetWarehouseByPapsComboxSource" data-value="<%: Model.CORPID %>"></select></label>
<label>退料人员 <input name="USERDES" value="<%: Model.USERDES %>" /></label>
<button type="submit">查询</button></form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/ReturnSearch/ExportExcel')">导出</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
