<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.WorkStorageCheckModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工位物料路线校验</h3>
<div class="q-toolbar"><a href="/ReportWSCheck/WSCheckImport">导入物料校验</a></div>
<%= Html.QGrid(Model) %>
</asp:Content>
