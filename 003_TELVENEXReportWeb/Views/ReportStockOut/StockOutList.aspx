<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.StockOutModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>出库查询</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><label>条码号 <input type="text" name="MATHU" value="<%: Model.MATHU %>" /></label> <label>零件号 <input type="text" name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label> <label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>"></select></label> <label>工厂 <select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>"></select></label> <label>出库日期从 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /></label> <label>至 <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" /></label> <input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="ids" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/ReportStockOut/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
