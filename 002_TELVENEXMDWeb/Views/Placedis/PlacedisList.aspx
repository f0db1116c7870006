<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.PlacedisModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>要货地</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/Placedis/PlacedisEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/Placedis/PlacedisEdit?PLACEDISID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/Placedis/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/Placedis/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/Placedis/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/Placedis/GetTemplate', {})">模板下载</button>
    <button type="button" onclick="qmSubmit('/Placedis/SapSyn', {})">SAP同步</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
