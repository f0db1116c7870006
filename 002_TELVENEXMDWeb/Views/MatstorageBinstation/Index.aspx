<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工位零件货位类型</h3>
<p><a href="/MatstorageBinstation/MatstorageBinstationList">工位零件货位类型</a></p>
</asp:Content>
