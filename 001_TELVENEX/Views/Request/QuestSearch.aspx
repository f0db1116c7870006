<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMRequestmaterialModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>供货查询</h3>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>要货日期 <input type="date" name="BEGREQUESTDATE" value="<%: Model.BEGREQUESTDATE %>" /></label> - <input type="date" name="ENDREQUESTDATE" value="<%: Model.ENDREQUESTDATE %>" />
<label>仓库 <select name="CORPID" data-url="/Dict/GetUserCorpComBoxDataSource" data-value="<%: Model.CORPID %>"></select></label>
<label>零件号 <input name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label> <label>条码 <input name="MATHU" value="<%: Model.MATHU %>" /></label>
<button type="submit">查询</button></form>
<div class="q-toolbar"><button type="button" onclick="deleteSelected('/Request/SingleTableDelete', '确定删除选中的记录？')">删除</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
