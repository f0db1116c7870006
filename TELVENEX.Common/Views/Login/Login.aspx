<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>登录</h3>
<form method="post" action="/Account/Login">
    <label>用户名 <input type="text" name="userName" /></label>
    <button type="submit">登录</button>
</form>
</asp:Content>
