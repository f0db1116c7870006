<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.InnerRequestModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>内看板要货信息</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><label>要货日期从 <input type="date" name="REQUESTDATEBEGIN" value="<%: Model.REQUESTDATEBEGIN %>" /></label> <label>至 <input type="date" name="REQUESTDATEEND" value="<%: Model.REQUESTDATEEND %>" /></label> <label>打印日期从 <input type="date" name="PRINTDATEBEGIN" value="<%: Model.PRINTDATEBEGIN %>" /></label> <label>至 <input type="date" name="PRINTDATEEND" value="<%: Model.PRINTDATEEND %>" /></label> <input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="ids" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/ReportInnerRequest/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
