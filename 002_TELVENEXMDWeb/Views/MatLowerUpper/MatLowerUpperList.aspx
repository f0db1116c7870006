<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MatLowerUpperModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>零件高低储</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="List(1);return false;">
    <label>工厂 <input type="text" name="WERKSNO" value="<%: Model.WERKSNO %>" /></label>
    <label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>" onchange="var l = this.form.LINEID; l.setAttribute('data-value', l.value || l.getAttribute('data-value') || ''); qmLoadCombo(l, '/Dict/GetLineComBoxDataSource?corpID=' + encodeURIComponent(this.value))"><option value=""></option></select></label>
    <label>路线 <select name="LINEID" data-value="<%: Model.LINEID %>"><option value=""></option></select></label>
    <label>零件号 <input type="text" name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/MatLowerUpper/MatLowerUpperEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/MatLowerUpper/MatLowerUpperEdit?ID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/MatLowerUpper/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="var f = {}; qmParams(document.getElementById('searchForm')).forEach(function (v, k) { f[k] = v; }); f.selectKey = getSelectKeys().join(':'); qmSubmit('/MatLowerUpper/ExportExcel', f)">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/MatLowerUpper/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/MatLowerUpper/GetTemplate', {})">模板</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
