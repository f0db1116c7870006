<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.ZspqaModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<%= Html.QEditForm(Model, "/Zspqa/ZspqaSave") %>
<script type="text/javascript">qmHideRows(['ZSPQAID', 'MATERIALID', 'CREATEUSER', 'CREATEDATE', 'UPDATEUSER', 'UPDATEDATE']);</script>
<div>配额（双击选择）：</div>
<iframe src="/QuotaListPercept/QuotaListPercept?kind=materialnolistbyquota&amp;paramList=all" style="width:100%;height:230px;border:0"></iframe>
<script type="text/javascript">
    // The quota picker below calls this with the chosen quota line.
    function selectItem(rowIndex, row) {
        var f = document.getElementById('editForm');
        f.QUOTAID.value = row.id; f.MATERIALNO.value = row.MATERIALNO; f.WERKSNO.value = row.WERKSNO; f.LIFNR.value = row.LIFNR;
        f.VDATUBYQUTAO.value = row.VDATU || ''; f.BDATUBYQUTAO.value = row.BDATU || '';
        if (!f.VDATU.value) f.VDATU.value = (row.VDATU || '').substr(0, 10);
        if (!f.BDATU.value) f.BDATU.value = (row.BDATU || '').substr(0, 10);
    }
</script>
</body>
</html>
