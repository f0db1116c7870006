<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.StockExistDetailModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>库存明细</h3>
<p>零件号 <b><%: Model.MATERIALNO %></b> · 仓库 <b><%: Model.CORPCODE %></b> · 工厂 <b><%: Model.WERKSNO %></b> · 路线 <b><%: Model.LINENO %></b> · 库位 <b><%: Model.BINNO %></b> · 零件类型 <b><%: Model.SORTTYPE %></b> · 状态 <b><%: Model.DYNAMICSTATUS %></b></p>
<form id="searchForm" method="post">
<% foreach (string n in new[] { "MATERIALID", "WERKSID", "LINEID", "BINID", "CORPID", "DYNAMICSTATUS", "SORTTYPE", "CREATEDATEBEGIN", "CREATEDATEEND" }) { %>
    <input type="hidden" name="<%: n %>" value="<%: typeof(TELVENEX.Report.Web.Models.StockExistDetailModel).GetProperty(n).GetValue(Model, null) %>" /><% } %>
</form>
<div class="q-toolbar">
    <a href="/ReportStockExist/StockExistList?callBack=true">返回</a>
    <button type="button" onclick="exportExcel('/ReportStockExist/ExportStockDetail')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script>
</asp:Content>
