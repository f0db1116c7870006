<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.RepGoodBoxModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>料箱汇总</h3>
<%= Html.QSearchForm(Model) %>
<input form="searchForm" type="hidden" name="FirstInFlag" value="" />
<%= Html.QGrid(Model) %>
<script type="text/javascript">
    // The grid stays empty until the user searches (FirstInFlag).
    document.querySelector('#searchForm button').addEventListener('click', function () { document.getElementsByName('FirstInFlag')[0].value = '1'; });
    function ShowDetail(r) { openAppWindow1('/ReportGoodbox/ReportGoodboxDetailList?GOODBOXNO=' + encodeURIComponent(r.GOODBOXNO), '料箱汇总明细'); }
</script>
</asp:Content>
