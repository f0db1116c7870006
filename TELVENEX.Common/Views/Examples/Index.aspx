<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>样例</h3>
<ul>
    <li><a href="/Examples/SingleTableList">单表</a></li><li><a href="/Examples/MultiList">多行</a></li><li><a href="/Examples/Combobox">下拉框</a></li>
    <li><a href="/Examples/Trees">树</a></li><li><a href="/Examples/CheckboxList">复选框列表</a></li><li><a href="/Examples/E1">E1</a></li>
</ul>
</asp:Content>
