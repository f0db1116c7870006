<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% string c = "/" + ViewContext.RouteData.Values["controller"]; %>
<h3>零件</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="List(1);return false;">
    <label>零件号 <input type="text" name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
    <label>零件名称 <input type="text" name="MATERIALNAME" value="<%: Model.MATERIALNAME %>" /></label>
    <label>零件类别 <select name="MATSORTID" data-url="/Dict/GetDictList?kind=allmatsort" data-value="<%: Model.MATSORTID %>"><option value=""></option></select></label>
    <label>工厂 <input type="text" name="WERKSNO" value="<%: Model.WERKSNO %>" /></label>
    <label><input type="checkbox" name="STOPFLG" value="1"<%= Model.STOPFLG == "1" ? " checked=\"checked\"" : "" %> />已停用</label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('<%= c %>/<%= c.Substring(1) %>Edit', '新增')">新增</button>
    <button type="button" onclick="editSelected('<%= c %>/<%= c.Substring(1) %>Edit?MATERIALID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('<%= c %>/SingleTableDelete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="var k = getSelectKeys(); if (!k.length) showTitle('请选择要停用的零件'); else openAppWindow1('<%= c %>/StopReason?type=' + encodeURIComponent(k.join(':')), '停用')">停用</button>
    <button type="button" onclick="var k = getSelectKeys(); if (!k.length) showTitle('请选择要恢复的零件'); else qmSubmit('<%= c %>/Stop?type=R', { selectKey: k.join(':') })">恢复</button>
    <button type="button" onclick="var f = {}; qmParams(document.getElementById('searchForm')).forEach(function (v, k) { f[k] = v; }); f.selectKey = getSelectKeys().join(':'); qmSubmit('<%= c %>/ExportExcel', f)">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('<%= c %>/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('<%= c %>/GetTemplate', {})">模板</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
