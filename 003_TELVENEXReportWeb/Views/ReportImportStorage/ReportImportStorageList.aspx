<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.ReportImportStorageModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板入库结算查询</h3>
<%= Html.QSearchForm(Model) %>
<script type="text/javascript">document.getElementById('searchForm').insertAdjacentHTML('beforeend', '<input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="selectKey" />');</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/ReportImportStorage/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
