<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<string>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div class="q-error"><%: Model %></div>
<script type="text/javascript">if (window.parent && window.parent._closeProgress) window.parent._closeProgress();</script>
</asp:Content>
