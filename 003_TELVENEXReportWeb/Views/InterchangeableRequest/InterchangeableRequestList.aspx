<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.InterchangeableRequestModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>通用件累计量查询</h3>
<form id="searchForm" class="q-search" method="post" onsubmit="List(1);return false;">
    <label>零件号 <input type="text" name="MATERIALNO" maxlength="18" /></label>
    <label>工厂 <input type="text" name="WERKSNO" maxlength="4" /></label>
    <label>供应商 <input type="text" name="LIFNR" maxlength="10" /></label>
    <label>有效日期1 <input type="date" name="CREATEDATEBEGIN1" value="<%: Model.CREATEDATEBEGIN1 %>" /> ~ <input type="date" name="CREATEDATEEND1" value="<%: Model.CREATEDATEEND1 %>" /></label>
    <label>有效日期2 <input type="date" name="CREATEDATEBEGIN2" value="<%: Model.CREATEDATEBEGIN2 %>" /> ~ <input type="date" name="CREATEDATEEND2" value="<%: Model.CREATEDATEEND2 %>" /></label>
    <button type="submit">查询</button>
</form>
<div class="q-toolbar"><button type="button" onclick="exportExcel('/InterchangeableRequest/ExportExcel')">导出</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
