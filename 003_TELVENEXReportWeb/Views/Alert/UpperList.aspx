<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.AlertUpperModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>高储报警</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><input type="hidden" name="QueryImport" value="<%: Model.QueryImport %>" /><input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="selectKey" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/Alert/ExportExcelUp')">导出</button>
    <button type="button" onclick="qmSubmit('/Alert/GetTemplate', {})">模板下载</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/Alert/ImportExcelUp', document.getElementById('importFile'))">导入查询</button>
    <a href="/Alert/LowerList">低储报警</a>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch || !string.IsNullOrEmpty(Model.QueryImport)) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
