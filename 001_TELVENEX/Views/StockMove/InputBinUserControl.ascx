<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<table class="q-grid"><tr><th><input type="checkbox" onclick="document.querySelectorAll('.sm-key').forEach(function(c){c.checked=this.checked;},this)" /></th><th>序号</th><th>条码</th><th>零件号</th></tr>
<% int i = 0; foreach (var m in Model.SelectMoveList) { i++; %>
<tr><td><input type="checkbox" class="sm-key" value="<%: m.STOCKINFOID %>" /></td><td><%= i %></td><td><%: m.MATHU %></td><td><%: m.MATERIALNO %></td></tr>
<% } %></table>
