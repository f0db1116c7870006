<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.MaterialModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<form id="editForm" class="q-edit" method="post" action="/<%= ViewContext.RouteData.Values["controller"] %>/Stop">
<input type="hidden" name="MATITEM" value="<%: Model.MATITEM %>" />
<table><tr><th>停用原因</th><td><textarea name="STOPREASON" maxlength="200"></textarea></td></tr></table>
<button type="submit">停用</button> <button type="button" onclick="parent.closeAppWindow1()">关闭</button>
</form>
</body>
</html>
