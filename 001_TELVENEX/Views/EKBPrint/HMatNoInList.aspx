<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.EKBAgainNoPrintModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>非正常成品入库</h3>
<% Html.RenderPartial("EkbSearch", Model); %>
<div class="q-toolbar"><button type="button" onclick="var k=getSelectKeys();if(k.length!=1){showTitle('请选择一条记录');}else{openAppWindow1('/EKBPrint/NoInNum?type='+encodeURIComponent(k[0]),'修改数量');}">修改数量并打印</button></div>
<%= Html.QGrid(Model) %>
</asp:Content>
