<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.CKDBatchPriorityModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>CKD批次优先级</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/CKDBatchPriority/CKDBatchPriorityEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/CKDBatchPriority/CKDBatchPriorityEdit?CKDBATCHPRIORITYID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/CKDBatchPriority/Delete', '确定删除选中的记录？')">删除</button>
    <button type="button" onclick="var k=getSelectKeys();if(k.length!==1){showTitle('请选择一条记录');}else{qmSubmit('/CKDBatchPriority/Forward',{selectKey:k[0]});}">前移</button>
    <button type="button" onclick="var k=getSelectKeys();if(k.length!==1){showTitle('请选择一条记录');}else{qmSubmit('/CKDBatchPriority/Backone',{selectKey:k[0]});}">后移</button>
    <button type="button" onclick="var f={selectKey:getSelectKeys().join(':')};qmParams(document.getElementById('searchForm')).forEach(function(v,k){f[k]=v;});qmSubmit('/CKDBatchPriority/ExportExcel',f)">导出</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/CKDBatchPriority/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="qmSubmit('/CKDBatchPriority/GetTemplate', {})">模板下载</button>
</div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">qmLoadCombo(document.querySelector('#searchForm select[name=WERKSID]'), '/Dict/GetFactoryComBoxDataSource');</script>
</asp:Content>
