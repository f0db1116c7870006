<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Print.InOrderWayBillModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>供应商进站运单</h3>
<%= Html.QSearchForm(Model) %>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/PrintInOrderWayBill/InOrderWayBillEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/PrintInOrderWayBill/InOrderWayBillEdit?INORDERWAYBILLID=', '修改')">修改</button>
    <button type="button" onclick="deleteSelected('/PrintInOrderWayBill/Delete', '确定删除选中的运单？')">删除</button>
    <button type="button" onclick="printBills()">打印</button>
    <button type="button" onclick="receiveBills()">入库确认</button>
</div>
<%= Html.QGrid(Model) %>
<iframe id="printFrame" name="printFrame" style="position:absolute;left:-3000px;width:900px;height:600px"></iframe>
<script type="text/javascript">
    function checkedIds() { var keys = getSelectKeys(); if (!keys.length) showTitle('请选择运单'); return keys.join(':'); }
    function printBills() { var ids = checkedIds(); if (ids) { _showProgress(); document.getElementById('printFrame').src = '/PrintInOrderWayBill/PrintList?ids=' + encodeURIComponent(ids); } }
    function receiveBills() {
        var ids = checkedIds();
        if (ids) qmRequest('POST', '/PrintInOrderWayBill/InUpdate', 'ids=' + encodeURIComponent(ids), function (t) { var r = JSON.parse(t); showTitle(r ? '入库确认失败：' + r : '入库确认成功'); List(qmPage); });
    }
</script>
</asp:Content>
