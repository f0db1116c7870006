<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.MatLowerUpperModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>零件高低储报警</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="selectKey" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/ReportMatLowUpp/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
