<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.MoveMaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>移库记录</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><label>移库日期从 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /></label> <label>至 <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" /></label> <label>转移过程 <input type="text" name="DYNAMICSTATUS" value="<%: Model.DYNAMICSTATUS %>" /></label> <input type="hidden" name="FirstInFlag" value="1" /><input type="hidden" id="selKey" name="ids" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="document.getElementById('selKey').value = getSelectKeys().join(':'); exportExcel('/ReportMoveMaterial/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
</asp:Content>
