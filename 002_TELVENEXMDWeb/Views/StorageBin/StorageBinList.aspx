<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.StorageBinModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>库位</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/StorageBin/StorageBinEdit', '新增')">新增</button>
    <button type="button" onclick="var k=getSelectKeys();k.length===1?openAppWindow1('/StorageBin/StorageBinEdit?BINID='+encodeURIComponent(k[0])+',,,,','修改'):showTitle('请选择一条记录')">修改</button>
    <button type="button" onclick="deleteSelected('/StorageBin/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/StorageBin/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/StorageBin/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/StorageBin/GetTemplate', {})">模板下载</button>
    <button type="button" onclick="var k=getSelectKeys();k.length?openAppWindow1('/StorageBin/ToLock?ids='+encodeURIComponent(k.join(':')),'锁定'):showTitle('请选择记录')">锁定</button>
    <button type="button" onclick="var k=getSelectKeys();k.length?openAppWindow1('/StorageBin/ToUnLock?ids='+encodeURIComponent(k.join(':')),'解锁'):showTitle('请选择记录')">解锁</button>
    <button type="button" onclick="qmSubmit('/StorageBin/SapSyn', { selectKey: getSelectKeys().join(':') })">SAP同步</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
