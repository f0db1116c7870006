<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MatstorageBinstationModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工位零件货位类型</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="editSelected('/MatstorageBinstation/MatstorageBinstationEdit?WORKSTATID=', '修改')">修改</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/MatstorageBinstation/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/MatstorageBinstation/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/MatstorageBinstation/GetTemplate', {})">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
