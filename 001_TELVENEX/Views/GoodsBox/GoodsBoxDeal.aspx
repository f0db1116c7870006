<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.GoodsBoxModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>集配管理装箱信息</h3>
<label>料箱清单号 <input type="text" id="JB" onkeydown="if (event.keyCode == 13) scanBox()" /></label>
<button type="button" onclick="scanBox()">确认</button> <button type="button" onclick="saveBoxes()">保存</button>
<table class="q-grid"><thead><tr><th>序号</th><th>料箱清单号</th><th>打印人</th><th>打印时间</th><th></th></tr></thead><tbody id="boxes"></tbody></table>
<script type="text/javascript">
    var boxes = (JSON.parse('<%= HttpUtility.JavaScriptStringEncode(Model.InfoList) %>').rows || []);
    function drawBoxes() {
        document.getElementById('boxes').innerHTML = boxes.map(function (b, i) {
            return '<tr><td>' + (i + 1) + '</td><td>' + qmEsc(b.GETMATERIALSNO) + '</td><td>' + qmEsc(b.PRINTUSER) + '</td><td>' + qmEsc(b.PRINTDATE)
                + '</td><td><a href="javascript:void(0)" onclick="deleteMatNo(' + qmEsc(JSON.stringify(b.GETMATERIALSNO)) + ')">删除</a></td></tr>';
        }).join('');
    }
    function deleteMatNo(no) { boxes = boxes.filter(function (b) { return b.GETMATERIALSNO !== no; }); drawBoxes(); }
    function scanBox() {
        var box = document.getElementById('JB'), no = box.value.trim();
        if (!no) { showTitle('请扫描料箱清单号'); return; }
        if (boxes.some(function (b) { return b.GETMATERIALSNO === no; })) { showTitle('料箱清单已扫描：' + no); box.select(); return; }
        qmRequest('GET', '/GoodsBox/CheckHu?JB=' + encodeURIComponent(no), null, function (text) {
            var r = JSON.parse(text), row = r.dt && r.dt[0] || {};
            if (!r.result) { showTitle(r.msg); box.select(); return; }
            boxes.push({ GETMATERIALSNO: no, PRINTUSER: row.PRINTUSER, PRINTDATE: row.PRINTDATE });
            showTitle(''); box.value = ''; drawBoxes();
        });
    }
    function saveBoxes() {
        if (!boxes.length) { showTitle('请先扫描料箱清单'); return; }
        qmSubmit('/GoodsBox/Save', { InfoList: JSON.stringify(boxes.map(function (b) { return { GETMATERIALSNO: b.GETMATERIALSNO }; })) });
    }
    drawBoxes();
</script>
</asp:Content>
