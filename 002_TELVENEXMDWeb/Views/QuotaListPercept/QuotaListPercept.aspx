<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.QuotaListPerceptModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<form onsubmit="pick(1);return false;">零件编号 <input type="text" id="term" /> <button type="submit">查询</button> <span>双击一行选择</span></form>
<table class="q-grid" id="pickGrid"></table><div id="pickPager" class="q-pager"></div>
<script type="text/javascript">
    var pickUrl = '<%= HttpUtility.JavaScriptStringEncode(Model.url) %>', pickRows = [];
    // A chosen row goes to the page that holds this picker (its selectItem), else it is shown here.
    function selectItem(rowIndex, rowData) {
        if (window.parent !== window && typeof window.parent.selectItem === 'function') window.parent.selectItem(rowIndex, rowData);
        else showTitle('已选择：' + rowData.MATERIALNO + ' / ' + rowData.WERKSNO + ' / ' + rowData.LIFNR);
    }
    function pick(page) {
        var term = document.getElementById('term').value, size = <%= string.IsNullOrEmpty(Model.InitPageSize) ? "5" : Model.InitPageSize %>;
        qmRequest('POST', pickUrl.replace(/term=[^&]*/, 'term=' + encodeURIComponent(term)), 'page=' + page + '&rows=' + size, function (text) {
            var data = JSON.parse(text), html = '<tr><th>供应商代码</th><th>零件编号</th><th>工厂</th><th>有效起始日期</th><th>有效截止日期</th></tr>';
            pickRows = data.rows;
            pickRows.forEach(function (r, i) { html += '<tr ondblclick="selectItem(' + i + ', pickRows[' + i + '])"><td>' + qmEsc(r.LIFNR) + '</td><td>' + qmEsc(r.MATERIALNO) + '</td><td>' + qmEsc(r.WERKSNO) + '</td><td>' + qmEsc(r.VDATU) + '</td><td>' + qmEsc(r.BDATU) + '</td></tr>'; });
            document.getElementById('pickGrid').innerHTML = html;
            var pages = Math.max(1, Math.ceil(data.total / size));
            document.getElementById('pickPager').innerHTML = '共 ' + data.total + ' 条 第 ' + page + '/' + pages + ' 页 ' + (page > 1 ? '<a href="javascript:pick(' + (page - 1) + ')">上一页</a> ' : '') + (page < pages ? '<a href="javascript:pick(' + (page + 1) + ')">下一页</a>' : '');
        });
    }
    pick(1);
</script>
</body>
</html>
