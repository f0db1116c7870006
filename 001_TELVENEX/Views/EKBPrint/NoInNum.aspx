<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.EKBAgainPrintModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<form class="q-edit" onsubmit="noInPrint(this);return false;">
<label>领料单 <input name="ids" value="<%: Model.IDS %>" readonly="readonly" /></label>
<label>数量 <input name="content" value="<%: Model.CONTENT %>" /></label>
<button type="submit">保存并打印</button>
</form>
<script type="text/javascript">
function noInPrint(f) {
    if (!/^\d+$/.test(f.content.value)) { showTitle('数量必须是不小于0的整数'); return; }
    parent.noInPrint(f.ids.value, f.content.value);
}
</script>
</body>
</html>
