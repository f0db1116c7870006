<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.RepCpackMatModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>包装入库进出统计表</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <label>要货时间 <input type="date" name="RECEIVEEDTIMEBEGIN" form="searchForm" value="<%: Model.RECEIVEEDTIMEBEGIN %>" /> - <input type="date" name="RECEIVEEDTIMEEND" form="searchForm" value="<%: Model.RECEIVEEDTIMEEND %>" /></label>
    <label>转换包装台 <select name="CPACKPLACEID" form="searchForm" data-url="/Dict/GetCpackPlaceList2ComBoxDataSource"></select></label>
    <button type="button" onclick="printForms()">打印</button>
</div>
<%= Html.QGrid(Model) %>
<iframe id="printFrame" name="printFrame" style="position:absolute;left:-3000px;width:900px;height:600px"></iframe>
<script type="text/javascript">
    function printForms() {
        var keys = getSelectKeys();
        if (!keys.length) { showTitle('请选择清单'); return; }
        document.getElementById('printFrame').src = '/PrintRepCpackMat/AutoPrint?ids=' + encodeURIComponent(keys.join(':'));
    }
    document.getElementById('printFrame').onload = function () { var e = this.contentDocument && this.contentDocument.querySelector('.q-error'); if (e) showTitle(e.textContent); };
    function ShowDetail(row) { openAppWindow1('/PrintRepCpackMat/ShowDetail?CPACKFORMID=' + encodeURIComponent(row.CPACKFORMID), '清单明细'); }
</script>
</asp:Content>
