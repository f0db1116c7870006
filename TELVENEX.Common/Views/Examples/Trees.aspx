<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>树</h3>
<div id="tree"></div>
<form method="post" action="/Examples/SaveTree" onsubmit="this.selectKey.value = Array.prototype.map.call(document.querySelectorAll('#tree .q-key:checked'), function (c) { return c.value; }).join(':')">
    <input type="hidden" name="selectKey" /><button type="submit">保存</button>
</form>
<script type="text/javascript">qmTree(document.getElementById('tree'), '/Examples/GetTreeData');</script>
</asp:Content>
