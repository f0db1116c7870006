<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.ReturnSearchModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>退货信息检索</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <label>退货时间 <input type="date" name="CREATEDATEBEGIN" form="searchForm" value="<%: Model.CREATEDATEBEGIN %>" /> - <input type="date" name="CREATEDATEEND" form="searchForm" value="<%: Model.CREATEDATEEND %>" /></label>
    <button type="button" onclick="exportExcel('/HReturnSearch/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
