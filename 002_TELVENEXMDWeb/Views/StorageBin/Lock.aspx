<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.StorageBinModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<form id="editForm" class="q-edit" method="post" action="/StorageBin/Lock">
<input type="hidden" name="BinIds" value="<%: Model.BinIds %>" />
<label><input type="checkbox" name="INSTORAGELOCK" value="true" <%= Model.INSTORAGELOCK ? "checked" : "" %> />入库锁</label>
<label><input type="checkbox" name="OUTSTORAGELOCK" value="true" <%= Model.OUTSTORAGELOCK ? "checked" : "" %> />出库锁</label>
<p><button type="submit">确定</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button></p>
</form>
</body>
</html>
