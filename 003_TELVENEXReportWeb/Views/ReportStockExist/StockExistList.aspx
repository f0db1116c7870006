<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.StockExistModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>库存报表</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>"></select></label> <label>工厂 <select name="WERKSID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.WERKSID %>"></select></label> <label>入库日期从 <input type="date" name="CREATEDATEBEGIN" value="<%: Model.CREATEDATEBEGIN %>" /></label> <label>至 <input type="date" name="CREATEDATEEND" value="<%: Model.CREATEDATEEND %>" /></label> <input type="hidden" name="FirstInFlag" value="1" /></span>
<script type="text/javascript">(function (f) { f.insertBefore(document.getElementById('qExtra'), f.lastChild); })(document.getElementById('searchForm'));</script>
<div class="q-toolbar">
    <button type="button" onclick="exportExcel('/ReportStockExist/ExportExcel')">导出</button>
</div>
<%= Html.QGrid(Model) %>
<% if (Model.ImmediateSearch) { %><script type="text/javascript">document.addEventListener('DOMContentLoaded', function () { List(1); });</script><% } %>
<script type="text/javascript">
    // the part number opens the handling units of that stock line
    function ShowDetail(r) {
        var f = document.getElementById('searchForm'), q = { MATERIALID: r.MATERIALID, WERKSID: r.WERKSID, LINEID: r.LINEID, BINID: r.BINID, CORPID: r.CORPID,
            status: f.DYNAMICSTATUS ? f.DYNAMICSTATUS.value : '', matsort: r.MATSORTNO };
        location.href = '/ReportStockExist/StockExistDetailList?' + Object.keys(q).map(function (k) { return k + '=' + encodeURIComponent(q[k] || ''); }).join('&');
    }
</script>
</asp:Content>
