<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<SelectListItem>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>复选框列表</h3>
<% foreach (var item in Model) { %>
<label><input type="checkbox" name="items" value="<%: item.Value %>"<%= item.Selected ? " checked=\"checked\"" : "" %> /><%: item.Text %></label>
<% } %>
</asp:Content>
