<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.SendPlanModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>要货单</h3>
<form id="searchForm" class="q-search" onsubmit="List(1);return false;">
<label>要货单号 <input name="SENDCODE" value="<%: Model.SENDCODE %>" /></label>
<label>仓库 <select name="CORPID" data-url="/Dict/GetWarehouseByPapsComboxSource" data-value="<%: Model.CORPID %>"></select></label>
<label>车牌 <input name="TRUCKNO" value="<%: Model.TRUCKNO %>" /></label>
<button type="submit">查询</button></form>
<div class="q-toolbar">
    <button type="button" onclick="openAppWindow1('/SendPlan/SendPlanEdit', '新增')">新增</button>
    <button type="button" onclick="editSelected('/SendPlan/SendPlanEdit?SENDID=', '修改')">修改</button>
    <button type="button" onclick="var k=getSelectKeys();if(k.length!=1){showTitle('请选择一条记录');}else if(confirm('确定删除选中的要货单？')){location.href='/SendPlan/Delete?ID='+encodeURIComponent(k[0]);}">删除</button>
    <button type="button" onclick="var k=getSelectKeys();if(!k.length){showTitle('请选择要打印的要货单');}else{_showProgress();openAppWindow1('/SendPlan/PrintTransList?ids='+encodeURIComponent(k.join(':')),'打印送货单');}">打印送货单</button>
</div>
<%= Html.QGrid(Model) %>
</asp:Content>
