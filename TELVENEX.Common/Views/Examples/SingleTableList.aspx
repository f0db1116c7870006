<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Web.Mvc.Html.QDGModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>用户信息</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/Examples/SingleTableEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/Examples/SingleTableEdit?userID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/Examples/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="exportExcel('/Examples/ExportExcel')">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/Examples/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="openAppWindow1('/Examples/PrintList', '打印')">打印</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
