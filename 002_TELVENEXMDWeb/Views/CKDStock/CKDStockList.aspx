<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.CKDStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>CKD库存</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="var k = getSelectKeys(); if (!k.length) showTitle('请选择要同步的记录'); else qmSubmit('/CKDStock/SingleSynData', { selectKey: k.join(':') })">同步选中</button>
    <button type="button" onclick="qmSubmit('/CKDStock/AllSynData', {})">全部同步</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
