<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.RepCpackMatDetailModel>" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><link href="/Content/site.css" rel="stylesheet" /><script src="/Scripts/qm.js" type="text/javascript"></script></head>
<body>
<%= Html.QGrid(Model) %>
</body>
</html>
