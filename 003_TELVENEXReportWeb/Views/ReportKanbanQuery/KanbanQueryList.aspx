<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.Report.Web.Models.KanbanQueryModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>看板基础信息查询</h3>
<%= Html.QSearchForm(Model) %>
<span id="qExtra"><label>输出格式 <select name="OutputLayout"><% foreach (var item in QMFrameWork.Common.Util.ModelDictionaryHandler.Get("OutputLayout")) { %><option value="<%: item.Key %>"><%: item.Value %></option><% } %></select></label>
    <label><input type="checkbox" name="GrindFlag" value="1" /> 仅已入库</label> <label><input type="checkbox" name="DelFlag" value="1" /> 含已删除</label></span>
<script type="text/javascript">
    (function (f) {
        f.OutputLayout.parentNode.parentNode.removeChild(f.OutputLayout.parentNode);
        f.RequestTimeBegin.type = f.RequestTimeEnd.type = 'date';
        f.insertBefore(document.getElementById('qExtra'), f.lastChild);
        // the chosen layout's result page shows the counters and its grid
        f.onsubmit = function () { f.action = '/ReportKanbanQuery/KanbanQueryResult' + f.OutputLayout.value; return true; };
    })(document.getElementById('searchForm'));
</script>
</asp:Content>
