<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.WSCheckLineModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>工位物料路线校验</h3>
<form id="searchForm" class="q-search" onsubmit="return false;">
    <span id="corpArea"><% Html.RenderPartial("CorpAndArea", Model); %></span>
    <input type="file" id="matFile" accept=".xls" />
    <button type="button" onclick="wsImport()">导入校验</button>
    <button type="button" onclick="qmSubmit('/ReportWSCheck/GetTemplate', {})">下载模板</button>
</form>
<% Model.url = "/ReportWSCheck/GetLineList"; %>
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    var wsCorpId = '<%: Model.CORPID %>';
    // A new warehouse re-renders the warehouse/plant fragment.
    function wsCorp(v) {
        if (v === wsCorpId) return;
        wsCorpId = v;
        qmRequest('GET', '/ReportWSCheck/UpdateDivArea?CORPID=' + encodeURIComponent(v), null, function (html) {
            var d = document.getElementById('corpArea'); d.innerHTML = html;
            d.querySelectorAll('select[data-url]').forEach(function (s) { qmLoadCombo(s); });
        });
    }
    // Uploads the sheet, then checks its parts for the chosen warehouse and plant.
    function wsImport() {
        var input = document.getElementById('matFile'), f = document.getElementById('searchForm'), data = new FormData();
        if (!input.files.length) { showTitle('请选择文件'); return; }
        data.append('file', input.files[0]);
        qmRequest('POST', '/ReportWSCheck/UploadFile', data, function (name) { qmSubmit('/ReportWSCheck/ImportMaterial', { fileName: name, CORPID: f.CORPID.value, AREAID: f.AREAID.value }); });
    }
</script>
</asp:Content>
