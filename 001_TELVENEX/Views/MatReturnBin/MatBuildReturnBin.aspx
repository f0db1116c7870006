<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.MatBuildReturnBinModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>厂内退</h3>
<form id="returnForm" method="post" action="/MatReturnBin/ExeBuildReturnBin" class="q-edit"><table>
<tr><th>零件号/条码*</th><td><input type="text" name="No" onchange="lookUp(this.value)" /> <span id="noName"></span></td></tr>
<tr><th>数量*</th><td><input type="number" name="Amount" value="1" /></td></tr>
<tr><th>批次</th><td><input type="text" name="BatchNo" maxlength="20" onchange="qmRequest('POST', '/MatReturnBin/CheckBath', 'bathno=' + encodeURIComponent(this.value.trim()), function (t) { showTitle(JSON.parse(t)); })" /></td></tr>
<tr><th>工厂</th><td><input type="text" name="Factory" readonly="readonly" /></td></tr>
<tr><th>工位</th><td><input type="text" name="WorkStationNo" readonly="readonly" /></td></tr>
<tr><th>仓库*</th><td><select name="CorpID" data-url="/Dict/GetCorpComBoxDataSource"></select></td></tr>
<tr><th>库位*</th><td><input type="text" name="StorageBin" maxlength="20" /></td></tr>
<tr><th>退货原因</th><td><select name="StoreReturnReason" data-url="/Dict/GetDictList?kind=returnreason" onchange="this.form.ReturnReasonDes.value = this.selectedIndex > 0 ? this.options[this.selectedIndex].text : ''"></select></td></tr>
</table>
<% foreach (string h in new[] { "NoKind", "NoID", "NoName", "FactoryID", "WorkStatID", "Corp", "StorageBinID", "ReturnReasonDes", "StockInfoID" }) { %><input type="hidden" name="<%= h %>" /><% } %>
<button type="submit">退库</button></form>
<script type="text/javascript">
    // Fills the hidden fields from what the number is: a package barcode (20+ characters) or a part.
    function lookUp(no) {
        var f = document.getElementById('returnForm');
        if (!no) return;
        qmRequest('POST', '/MatReturnBin/GetStockInfoByNO', 'no=' + encodeURIComponent(no), function (text) {
            var r = JSON.parse(text);
            f.NoKind.value = r.NoKind; f.NoID.value = r.MaterialID || ''; f.NoName.value = r.MaterialNo || ''; f.FactoryID.value = r.WerksID || '';
            f.Factory.value = r.WerksNo || ''; f.StockInfoID.value = r.StockInfoID || ''; f.Corp.value = r.CorpNo || '';
            f.WorkStatID.value = r.WorkStationID || ''; f.WorkStationNo.value = r.WorkStationNo || '';
            if (r.CorpID) f.CorpID.value = r.CorpID;
            showTitle('');
            document.getElementById('noName').textContent = (r.NoKind === '1' ? '包装 ' : '零件 ') + (r.MaterialNo || '');
        }, function (msg) { var d = document.createElement('div'); d.innerHTML = msg; var e = d.querySelector('.q-error'); showTitle(e ? e.textContent : msg); });
    }
    document.getElementById('returnForm').CorpID.onchange = function () { this.form.Corp.value = this.selectedIndex > 0 ? this.options[this.selectedIndex].text : ''; };
</script>
</asp:Content>
