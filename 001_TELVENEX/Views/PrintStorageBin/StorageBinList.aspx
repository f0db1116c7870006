<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.PrintStorageBinModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>库位条码打印</h3>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>堆存类型 <select name="STOCKTYPE" data-url="/Dict/GetFixedComboxSource?kind=STOCKTYPE" data-value="1"></select></label>
<label>库位 <input type="text" name="BINNO" maxlength="10" /></label>
<label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" onchange="qmLoadCombo(this.form.LINEID, '/Dict/GetLineComBoxDataSource?cropId=' + encodeURIComponent(this.value))"></select></label>
<label>路线 <select name="LINEID"></select></label>
<label>区域 <input type="text" name="AREACODE" maxlength="10" /></label>
<label>货位类型 <input type="text" name="CARGOTYPECODE" maxlength="20" /></label>
<button type="submit">查询</button></form>
<div class="q-toolbar">
    <button type="button" onclick="printBins('1')">打印横版标签</button>
    <button type="button" onclick="printBins('2')">打印竖版标签</button>
</div>
<%= Html.QGrid(Model) %>
<iframe id="printFrame" name="printFrame" style="position:absolute;left:-3000px;width:900px;height:600px"></iframe>
<script type="text/javascript">
    function printBins(type) {
        var keys = getSelectKeys();
        if (!keys.length) { showTitle('请选择库位'); return; }
        document.getElementById('printFrame').src = '/PrintStorageBin/AutoPrint?type=' + type + '&ids=' + encodeURIComponent(keys.join(':'));
    }
    document.getElementById('printFrame').onload = function () { var e = this.contentDocument && this.contentDocument.querySelector('.q-error'); if (e) showTitle(e.textContent); };
</script>
</asp:Content>
