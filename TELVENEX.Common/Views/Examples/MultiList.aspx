<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>多行编辑</h3>
<table id="grid" class="q-grid" data-url="/Examples/GetRows" data-key="UserID" data-columns='[{"field":"UserName","title":"用户名"},{"field":"UserDes","title":"用户姓名"}]'></table>
<form method="post" action="/Examples/SaveMultiList" onsubmit="this.dgRows.value = JSON.stringify(getSelectKeys())">
    <input type="hidden" name="dgRows" /><button type="submit">保存</button>
</form>
</asp:Content>
