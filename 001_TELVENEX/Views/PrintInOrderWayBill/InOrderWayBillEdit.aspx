<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.InOrderWayBillModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<form id="editForm" class="q-edit" method="post" action="/PrintInOrderWayBill/Save" onsubmit="this.MatNoList.value = JSON.stringify(lines)">
<input type="hidden" name="INORDERWAYBILLID" value="<%: Model.INORDERWAYBILLID %>" /><input type="hidden" name="MatNoList" />
<table>
<tr><th>运单号*</th><td><input type="text" name="WAYBILLNO" maxlength="36" value="<%: Model.WAYBILLNO %>" /></td><th>承运商</th><td><select name="SENDSPLRNO" data-url="/Dict/GetSendSplrListComboxSource" data-value="<%: Model.SENDSPLRNO %>"></select></td></tr>
<tr><th>联系人</th><td><input type="text" name="REQUESTNO" value="<%: Model.REQUESTNO %>" /></td><th>联系方式</th><td><input type="text" name="REQUESTTEL" value="<%: Model.REQUESTTEL %>" /></td></tr>
<tr><th>预计到达时间</th><td><input type="datetime-local" name="PREDICTDATE" value="<%: Model.PREDICTDATE == DateTime.MinValue ? "" : Model.PREDICTDATE.ToString("yyyy-MM-ddTHH:mm") %>" /></td><th>备注</th><td><input type="text" name="REMARK" maxlength="50" value="<%: Model.REMARK %>" /></td></tr>
</table>
<div id="line" class="q-toolbar">
  <select id="CORPID" data-url="/Dict/GetCorpComBoxDataSource"></select> <select id="SENDPLACEID" data-url="/Dict/GetSendPlaceComBoxDataSource"></select>
  <select id="MATERIALID" data-url="/Dict/GetMaterialComBoxDataSource"></select> <select id="UTENSILID" data-url="/Dict/GetUtenSilComBoxDataSource"></select>
  器具数量<input type="number" id="CONTENT" style="width:50px" /> 零件数量<input type="number" id="MATCONTENT" style="width:50px" />
  底盘号<input type="text" id="BEGCHASSISNO" maxlength="8" style="width:70px" />-<input type="text" id="ENDCHASSISNO" maxlength="8" style="width:70px" />
  流水号<input type="text" id="BEGNO" maxlength="8" style="width:70px" />-<input type="text" id="ENDNO" maxlength="8" style="width:70px" />
  备注<input type="text" id="LREMARK" maxlength="50" style="width:80px" /> <button type="button" onclick="addLine()">添加明细</button>
</div>
<table class="q-grid"><thead><tr><th>序号</th><th>仓库</th><th>发货地</th><th>零件</th><th>器具</th><th>器具数量</th><th>零件数量</th><th>底盘号</th><th>流水号</th><th>备注</th><th></th></tr></thead><tbody id="lines"></tbody></table>
<button type="submit">保存</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
<script type="text/javascript">
    var saved = JSON.parse('<%= HttpUtility.JavaScriptStringEncode(Model.MatNoList ?? "[]") %>'), lines = saved.rows || saved;
    function v(id) { return document.getElementById(id).value; }
    function t(id) { var s = document.getElementById(id); return s.selectedIndex > 0 ? s.options[s.selectedIndex].text : ''; }
    function drawLines() {
        document.getElementById('lines').innerHTML = lines.map(function (l, i) {
            return '<tr><td>' + (i + 1) + '</td>' + [l.CORPCODE, l.SENDPLACENO, l.MATERIALNO, l.UTENSILNO, l.CONTENT, l.MATCONTENT, (l.BEGCHASSISNO || '') + '-' + (l.ENDCHASSISNO || ''), (l.BEGNO || '') + '-' + (l.ENDNO || ''), l.REMARK].map(function (x) { return '<td>' + qmEsc(x) + '</td>'; }).join('')
                + '<td><a href="javascript:void(0)" onclick="deletecheck(' + qmEsc(JSON.stringify(l.MATERIALID)) + ')">删除</a></td></tr>';
        }).join('');
    }
    function deletecheck(materialId) { lines = lines.filter(function (l) { return l.MATERIALID !== materialId; }); drawLines(); }
    function addLine() {
        if (!v('MATERIALID')) { showTitle('请选择零件'); return; }
        if (lines.some(function (l) { return l.MATERIALID === v('MATERIALID'); })) { showTitle('零件已在明细中：' + t('MATERIALID')); return; }
        lines.push({ CORPID: v('CORPID'), CORPCODE: t('CORPID'), SENDPLACEID: v('SENDPLACEID'), SENDPLACENO: t('SENDPLACEID'), MATERIALID: v('MATERIALID'), MATERIALNO: t('MATERIALID'), UTENSILID: v('UTENSILID'), UTENSILNO: t('UTENSILID'),
            CONTENT: parseInt(v('CONTENT'), 10) || 0, MATCONTENT: parseInt(v('MATCONTENT'), 10) || 0, BEGCHASSISNO: v('BEGCHASSISNO'), ENDCHASSISNO: v('ENDCHASSISNO'), BEGNO: v('BEGNO'), ENDNO: v('ENDNO'), REMARK: v('LREMARK') });
        showTitle(''); drawLines();
    }
    drawLines();
</script>
</body>
</html>
