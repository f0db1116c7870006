<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>退货原因</h3>
<p><a href="/ReturnReason/ReturnReasonList">退货原因</a></p>
</asp:Content>
