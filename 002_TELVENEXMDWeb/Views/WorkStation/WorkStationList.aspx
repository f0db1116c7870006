<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.WorkStationModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工位</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/WorkStation/WorkStationEdit', '新增')">新增</button>
    <button type="button" onclick="var k=getSelectKeys();k.length===1?openAppWindow1('/WorkStation/WorkStationEdit?WORKSTATID='+encodeURIComponent(k[0])+',,,,','修改'):showTitle('请选择一条记录')">修改</button>
    <button type="button" onclick="deleteSelected('/WorkStation/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="selectKey.value=getSelectKeys().join(':');exportExcel('/WorkStation/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/WorkStation/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/WorkStation/GetTemplate', {})">模板下载</button>
    <button type="button" onclick="var k=getSelectKeys();k.length===1?openAppWindow1('/WorkStation/WorkStationPADEdit?WORKSTATID='+encodeURIComponent(k[0])+',,,,','PAD修改'):openAppWindow1('/WorkStation/WorkStationPADEdit','PAD新增')">PAD编辑</button>
    <button type="button" onclick="qmSubmit('/WorkStation/SapSyn', { selectKey: getSelectKeys().join(':') })">SAP同步</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
