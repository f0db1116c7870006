<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>自制件领料单</h3>
<ul><li><a href="/EKBPrint/EKBPrintList">领料单打印</a></li><li><a href="/EKBPrint/HMatInList">成品入库重打</a></li><li><a href="/EKBPrint/HMatNoInList">非正常成品入库</a></li></ul>
</asp:Content>
