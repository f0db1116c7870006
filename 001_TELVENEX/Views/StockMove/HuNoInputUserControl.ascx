<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<% if (Model.Userflag == "T") { %>
<span>原仓库 <%: Model.CORPCODE %> 原库位 <%: Model.OLDBINNO %></span>
<input type="hidden" name="CORPID" value="<%: Model.CORPID %>" /><input type="hidden" name="CORPCODE" value="<%: Model.CORPCODE %>" />
<input type="hidden" name="OLDBINID" value="<%: Model.OLDBINID %>" /><input type="hidden" name="OLDBINNO" value="<%: Model.OLDBINNO %>" />
<% } else if (Model.Userflag == "F") { %><span class="q-error">无权操作该条码所在仓库</span>
<% } else { %><span class="q-error">条码不在库存中</span><% } %>
