<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.PLP.Web.Models.Bus.CWDiffDealModel>" %>
<%-- The SAP and finance difference lists; p is the action prefix ("" or "CW"). --%>
<% string p = (string)ViewData["p"]; %>
<form id="searchForm" class="q-search" onsubmit="this.FirstInFlag.value='ok';List(1);return false;">
<input type="hidden" name="FirstInFlag" value="<%: Model.FirstInFlag %>" />
<label>产生时间 <input type="date" name="STARTTIME" value="<%: Model.STARTTIME %>" /></label> - <input type="date" name="ENDTIME" value="<%: Model.ENDTIME %>" />
<label>零件条码号 <input name="MATHU" value="<%: Model.MATHU %>" /></label>
<label>零件号 <input name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
<label>发动机号 <input name="PNUMBER" value="<%: Model.PNUMBER %>" /></label>
<label>差异类型 <select name="OPERATETYPE" data-url="/Dict/GetFixedComboxSource?kind=OPERATETYPE" data-value="<%: Model.OPERATETYPE %>"></select></label>
<label>仓库 <input name="CORPCODE" value="<%: Model.CORPCODE %>" /></label>
<button type="submit">查询</button></form>
<div class="q-toolbar">
    <button type="button" onclick="deleteSelected('/DiffDeal/<%= p %>DiffDealProcess', '确定重新处理选中的差异？')">重新处理</button>
    <button type="button" onclick="deleteSelected('/DiffDeal/<%= p %>DiffDealDelete', '确定删除选中的差异？')">删除</button>
    <button type="button" onclick="var f={};qmParams(document.getElementById('searchForm')).forEach(function(v,k){f[k]=v;});f.selectKey=getSelectKeys().join(':');qmSubmit('/DiffDeal/<%= p == "" ? "" : "CW" %>ExportExcel',f)">导出</button>
    <button type="button" onclick="qmSubmit('/DiffDeal/GetTemplate', {})">下载模板</button>
</div>
<%= Html.QGrid(Model) %>
