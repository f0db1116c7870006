<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.RepSendFormDetailModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<div>备货单号：<%: Model.FORMINDEX %>　路线：<%: Model.LINENO %>　要货人：<%: Model.REQUESTUSERNO %>　提交时间：<%: Model.SUBMIDATE %></div>
<%= Html.QGrid(Model) %>
</body>
</html>
