<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.ReportPrepairFormModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>发布看板报表</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="ids" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); f.REQUIREDATEBEGIN.type = f.REQUIREDATEEND.type = 'date'; f.REQUIREDATEBEGIN.value = '<%: Model.REQUIREDATEBEGIN %>'; f.REQUIREDATEEND.value = '<%: Model.REQUIREDATEEND %>'; })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/ReportPrepairForm/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
