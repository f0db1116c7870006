<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>新出库</h3>
<div class="q-toolbar">
<label>条码 <input id="MATHU" size="30" /></label>
<label>工位 <select id="WORKNO"></select></label> <label>零件类别 <select id="MATSORTNO"></select></label>
<button type="button" onclick="stockCall('/Stock/BindWorkTable', {MATHU: v('MATHU')}, function (r) { fill('WORKNO', r, 'WORKSTATIONNO'); })">取工位</button>
<button type="button" onclick="stockCall('/Stock/BindMatSortTable', {MATHU: v('MATHU')}, function (r) { fill('MATSORTNO', r, 'MATSORTNO'); })">取零件类别</button>
<script type="text/javascript">function fill(id, r, col) { document.getElementById(id).innerHTML = JSON.parse(r).map(function (x) { return '<option>' + qmEsc(x[col]) + '</option>'; }).join(''); }</script>
<button type="button" onclick="openAppWindow1('/Stock/BindMakeTable?JBARCODE=' + encodeURIComponent(v('MATHU')) + '&WORKNO=' + encodeURIComponent(v('WORKNO')) + '&MATSORTNO=' + encodeURIComponent(v('MATSORTNO')), '选择供应商')">供应商要货</button>
<br/>
<label>供应商编码 <input id="make" size="10" /></label>
<button type="button" onclick="stockCall('/Stock/SaveH', {make: v('make'), MATHU: v('MATHU')})">向该供应商要货</button>
<button type="button" onclick="stockCall('/Stock/StockOutBySingle', {MATHU: v('MATHU')})">出库</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
