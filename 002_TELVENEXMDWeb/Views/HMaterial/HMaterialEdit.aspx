<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.HMaterialModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<%= Html.QEditForm(Model, "/HMaterial/SingleTableSave") %>
<script type="text/javascript">qmHideRows(['HMATERIALID', 'MATERIALNO', 'MATERIALNAME', 'UTENSILNO', 'SENDPLACENO', 'WERKSNO', 'CORPNAME', 'CORPCODE', 'SENDPLACENAME', 'UTENSILNAME', 'FLGDEL', 'CREATEUSER', 'CREATEUSERNAME', 'CREATEDATE', 'UPDATEUSER', 'UPDATEUSERNAME', 'UPDATEDATE']);</script>
</body>
</html>
