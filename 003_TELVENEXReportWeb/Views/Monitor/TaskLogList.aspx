<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.Sys.DataTaskLogModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>数据任务日志</h3>
<%= Html.QSearchForm(Model) %>
<%= Html.QGrid(Model) %>
</asp:Content>
