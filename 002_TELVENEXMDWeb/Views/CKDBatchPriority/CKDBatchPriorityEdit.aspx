<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.MD.Web.Models.Dict.CKDBatchPriorityModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div id="q-msg"><%: ViewData["Message"] %></div>
<%= Html.QEditForm(Model, "/CKDBatchPriority/Save") %>
<script type="text/javascript">qmHideRows(['CKDBATCHPRIORITYID', 'WERKSNO', 'WERKSNAME', 'FLGDEL', 'CREATEUSER', 'CREATEDATE', 'UPDATEUSER', 'UPDATEDATE']);</script>
<script type="text/javascript">qmLoadCombo(document.querySelector('select[name=WERKSID]'), '/Dict/GetFactoryComBoxDataSource');</script>
</body>
</html>
