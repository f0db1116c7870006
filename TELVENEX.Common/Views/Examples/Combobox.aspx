<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>下拉框</h3>
<label>用户 <select id="user" data-url="/Examples/GetComboboxList1" data-value-field="UserID" data-text-field="UserDes"
    onchange="qmLoadCombo(document.getElementById('role'), '/Examples/GetComboboxList2?userID=' + encodeURIComponent(this.value))"></select></label>
<label>角色 <select id="role" data-value-field="ID" data-text-field="RoleID"></select></label>
</asp:Content>
