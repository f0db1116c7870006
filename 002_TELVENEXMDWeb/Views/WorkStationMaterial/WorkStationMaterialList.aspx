<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.GWQJModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工站零件关系</h3>
<%= Html.QSearchForm(Model) %>
<input type="hidden" name="selectKey" id="selectKey" form="searchForm" />
<div class="q-toolbar">
    <button type="button" onclick="var k=getSelectKeys();k.length===1?qmSubmit('/WorkStationMaterial/SingleSynData', { selectKey: k[0] }):showTitle('请选择一条记录')">同步选中</button>
    <button type="button" onclick="qmSubmit('/WorkStationMaterial/AllSynData', {})">全部同步</button>
    <button type="button" onclick="editSelected('/WorkStationMaterial/WorkStationSearch?GWQJID=', '查看')">查看</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
