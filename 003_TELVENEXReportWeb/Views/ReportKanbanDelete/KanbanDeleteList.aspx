<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.KanbanDeleteModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板删除</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="deleteSelected('/ReportKanbanDelete/KanbanDeleteMethod', '确定删除选中的看板？')">删除</button>
    <button type="button" onclick="editSelected('/ReportKanbanDelete/KanbanDeleteMemo?RequestHU=', '看板删除说明')">说明</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
