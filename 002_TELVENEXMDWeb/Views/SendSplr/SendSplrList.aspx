<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.SendSplrModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>承运商</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/SendSplr/SendSplrEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/SendSplr/SendSplrEdit?id=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/SendSplr/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/SendSplr/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/SendSplr/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="location.href='/SendSplr/DownloadTemplate'">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
