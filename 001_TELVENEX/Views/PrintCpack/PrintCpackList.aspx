<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.PrintCpackModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>打印清单拣货版</h3>
<label>仓库 <select id="CORPID" data-url="/Dict/GetCorpComBoxDataSource" onchange="if (this.value) qmLoadCombo(document.getElementById('LINEID'), '/Dict/GetLineComBoxDataSource?cropId=' + encodeURIComponent(this.value))"></select></label>
<label>线路 <select id="LINEID"><option value=""></option></select></label>
<label>条码 <input type="text" id="JBARCODE" maxlength="21" onkeydown="if (event.keyCode == 13) queryCpack()" /></label>
<button type="button" onclick="queryCpack()">查询</button> <button type="button" onclick="printCpack()">打印</button> <button type="button" onclick="awmsTest()">AWMS</button>
<table class="q-grid"><thead><tr><th>配货单号</th><th>零件号</th><th>零件名称</th><th>工位</th><th>库位</th><th>器具</th><th>容量</th><th>要货时间</th></tr></thead><tbody id="slips"></tbody></table>
<iframe id="printFrame" name="printFrame" style="position:absolute;left:-3000px;width:900px;height:600px"></iframe>
<script type="text/javascript">
    function code() { return document.getElementById('JBARCODE').value.trim(); }
    function queryCpack() {
        var line = document.getElementById('LINEID');
        qmRequest('GET', '/PrintCpack/PrintCpackEKB?jbarcode=' + encodeURIComponent(code()) + '&lineid=' + encodeURIComponent(line.value) + '&lineNO=' + encodeURIComponent(line.value ? line.options[line.selectedIndex].text : ''), null, function (text) {
            var r = JSON.parse(text);
            showTitle(r.msg);
            document.getElementById('slips').innerHTML = (r.dt || []).map(function (d) {
                return '<tr>' + ['PREPAIRFORMID', 'MATERIALNO', 'MATERIALNAME', 'WORKSTATIONNO', 'BINNO', 'UTENSILNO', 'CONTENT', 'REQUESTTIME'].map(function (c) { return '<td>' + qmEsc(d[c]) + '</td>'; }).join('') + '</tr>';
            }).join('');
        });
    }
    function printCpack() { if (!code()) { showTitle('请扫描条码'); return; } document.getElementById('printFrame').src = '/PrintCpack/AutoPrint?jbarcode=' + encodeURIComponent(code()); }
    document.getElementById('printFrame').onload = function () { var e = this.contentDocument && this.contentDocument.querySelector('.q-error'); if (e) showTitle(e.textContent); };
    function awmsTest() { qmRequest('GET', '/PrintCpack/AWMSTEST?jbarcode=' + encodeURIComponent(code().substr(0, 20)), null, function (text) { var r = JSON.parse(text), d = (r.dt || [])[0]; showTitle(d ? 'AWMS：' + d.LOCATION + ' ' + d.STATUS : r.msg); }); }
</script>
</asp:Content>
