<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.RequestTypeModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>要货类型</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/RequestType/Edit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/RequestType/Edit?ID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/RequestType/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/RequestType/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/RequestType/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/RequestType/GetTemplate', {})">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
