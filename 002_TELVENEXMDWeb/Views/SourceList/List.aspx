<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.SourceListModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>货源清单</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="var k=getSelectKeys();if(k.length!==1){showTitle('请选择一条记录');}else{qmSubmit('/SourceList/SingleSynData',{selectKey:k[0]});}">同步选中</button>
    <button type="button" onclick="if(confirm('确定全部同步？'))qmSubmit('/SourceList/AllSynData',{})">全部同步</button>
</div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">document.getElementById('grid').setAttribute('data-key', 'SOURCELISTID'); // the model also marks the old SOURCEID as key</script>
</asp:Content>
