<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.CpackPlaceMatModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>转换包装台与零件关系</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/CpackPlaceMat/CpackPlaceMatEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/CpackPlaceMat/CpackPlaceMatEdit?CPACKPLACEMATID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/CpackPlaceMat/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="var f = {}; qmParams(document.getElementById('searchForm')).forEach(function (v, k) { f[k] = v; }); f.selectKey = getSelectKeys().join(':'); qmSubmit('/CpackPlaceMat/ExportExcel', f)">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/CpackPlaceMat/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/CpackPlaceMat/GetTemplate', {})">模板</button>
    <button type="button" onclick="qmSubmit('/CpackPlaceMat/SapSyn', {})">SAP同步</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
