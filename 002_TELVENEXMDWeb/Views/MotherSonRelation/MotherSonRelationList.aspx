<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MotherSonRelationModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>子母车关系</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/MotherSonRelation/MotherSonRelationEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/MotherSonRelation/MotherSonRelationEdit?BINID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/MotherSonRelation/MSRDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="var f={selectKey:getSelectKeys().join(':')};qmParams(document.getElementById('searchForm')).forEach(function(v,k){f[k]=v;});qmSubmit('/MotherSonRelation/ExportExcel',f)">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/MotherSonRelation/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/MotherSonRelation/GetTemplate', {})">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
