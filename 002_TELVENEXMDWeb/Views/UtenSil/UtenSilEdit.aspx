<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.UtenSilModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<%= Html.QEditForm(Model, "/UtenSil/SingleTableSave") %>
<script type="text/javascript">qmHideRows(['UTENSILID', 'CORPNAME', 'FLGDEL', 'CREATEUSER', 'CREATEDATE', 'UPDATEUSER', 'UPDATEDATE']);</script>
</body>
</html>
