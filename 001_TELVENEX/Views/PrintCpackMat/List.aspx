<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.CpackMatModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>领料单打印</h3>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>转换包装台 <select name="CPACKPLACEID" data-url="/Dict/GetCpackPlaceList2ComBoxDataSource" data-value="<%: Model.CPACKPLACEID %>"></select></label>
<label>调拨来源 <input name="PREPARECORPCODE" value="<%: Model.PREPARECORPCODE %>" /></label>
<label>线边仓 <input name="LINENO" value="<%: Model.LINENO %>" /></label>
<label>零件号 <input name="MATERIALNO" value="<%: Model.MATERIALNO %>" /></label>
<button type="submit">查询</button></form>
<div class="q-toolbar"><button type="button" onclick="cpPrint()">生成领料单并打印</button></div>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
function cpPrint() {
    var k = getSelectKeys(), f = document.getElementById('searchForm');
    if (!k.length) { showTitle('请选择领料需求'); return; }
    if (!f.CPACKPLACEID.value) { showTitle('请选择转换包装台'); return; }
    _showProgress();
    openAppWindow1('/PrintCpackMat/AutoPrint?' + new URLSearchParams({ ids: k.join(':'), CPACKPLACEID: f.CPACKPLACEID.value, PREPARECORPCODE: f.PREPARECORPCODE.value, LINENO: f.LINENO.value }).toString(), '领料单');
    document.querySelector('#q-dialog iframe').onload = function () { List(1); _closeProgress(); };
}
</script>
</asp:Content>
