<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.PrintStorageBinDZModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>定置货位打印</h3>
<div class="q-toolbar">
    <button type="button" onclick="qmSubmit('/PrintStorageBinDZ/GetTemplate', {})">下载模板</button>
    <input type="file" id="importFile" accept=".xls" /><button type="button" onclick="importExcel('/PrintStorageBinDZ/ImportExcel', document.getElementById('importFile'))">导入</button>
    <button type="button" onclick="printLabels()">打印</button>
</div>
<table class="q-grid"><thead><tr><th><input type="checkbox" onclick="qmCheckAll(this)" /></th><th>序号</th><th>零件号</th><th>零件名称</th><th>器具/容量</th><th>工位</th><th>车型</th><th>最低储备</th><th>最高储备</th><th>来源</th><th>定置定位</th></tr></thead><tbody id="grid"></tbody></table>
<iframe id="printFrame" name="printFrame" style="position:absolute;left:-3000px;width:900px;height:600px"></iframe>
<script type="text/javascript">
    var info = JSON.parse('<%= HttpUtility.JavaScriptStringEncode(Model.InfoList) %>'), rows = info.rows || info;
    var cols = ['Seq', 'MATERIALNO', 'MATERIALNAME', 'UTENSILNOANDCONTENT', 'WORKSTATIONNO', 'ENGINETYPE', 'LOWERNUMBER', 'UPPERNUMBER', 'SORTNAME', 'BINNO'];
    document.getElementById('grid').innerHTML = rows.map(function (r, i) {
        return '<tr><td><input type="checkbox" class="q-key" value="' + i + '" /></td>' + cols.map(function (c) { return '<td>' + qmEsc(r[c]) + '</td>'; }).join('') + '</tr>';
    }).join('');
    // Prints the checked rows (property names as the model), two labels to a page.
    function printLabels() {
        var keys = getSelectKeys();
        if (!keys.length) { showTitle('请选择要打印的行'); return; }
        qmSubmit('/PrintStorageBinDZ/AutoPrint', { content: JSON.stringify(keys.map(function (k) { return rows[k]; })) }, 'printFrame');
    }
    function ref() { showTitle('已打印'); }
    document.getElementById('printFrame').onload = function () { var e = this.contentDocument && this.contentDocument.querySelector('.q-error'); if (e) showTitle(e.textContent); };
</script>
</asp:Content>
