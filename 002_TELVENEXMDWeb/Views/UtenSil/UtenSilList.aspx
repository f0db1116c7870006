<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.UtenSilModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>自制件器具</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/UtenSil/UtenSilEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/UtenSil/UtenSilEdit?UTENSILID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/UtenSil/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="var f={selectKey:getSelectKeys().join(':')};qmParams(document.getElementById('searchForm')).forEach(function(v,k){f[k]=v;});qmSubmit('/UtenSil/ExportExcel',f)">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/UtenSil/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/UtenSil/GetTemplate', {})">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
