<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.PlacedisModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<%= Html.QEditForm(Model, "/Placedis/SingleTableSave") %>
<script type="text/javascript">qmHideRows(['PLACEDISID', 'WERKSNO', 'WERKSNAME', 'CORPCODE', 'CORPNAME', 'CREATEUSERNAME', 'CREATEDATE', 'UPDATEUSERNAME', 'UPDATEDATE', 'FLGDEL']);</script>
<label><input type="checkbox" name="OUTTEMP" value="true" form="editForm" <%= Model.OUTTEMP ? "checked" : "" %> />外部仓库</label>
</body>
</html>
