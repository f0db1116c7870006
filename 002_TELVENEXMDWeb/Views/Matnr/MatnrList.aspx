<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MatnrModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>物料主档</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="var k=getSelectKeys();if(k.length!==1){showTitle('请选择一条记录');}else{qmSubmit('/Matnr/SingleSynData',{selectKey:k[0]});}">同步选中</button>
    <button type="button" onclick="if(confirm('确定全部同步？'))qmSubmit('/Matnr/AllSynData',{})">全部同步</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
