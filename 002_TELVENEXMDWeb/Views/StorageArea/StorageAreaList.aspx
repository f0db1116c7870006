<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.StorageAreaModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>区域</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/StorageArea/StorageAreaEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/StorageArea/StorageAreaEdit?AREAID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/StorageArea/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/StorageArea/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/StorageArea/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/StorageArea/GetTemplate', {})">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
