<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>整工位移库</h3>
<p>请使用 <a href="/StockMove/HuNoMove">单件移库</a> 或 <a href="/StockMove/StockBetweenMove">库位间移库</a>。</p>
</asp:Content>
