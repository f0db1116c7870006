<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h3>按要货类型出库</h3>
<div class="q-toolbar">
<label>条码 <input id="MATHU" size="30" /></label>
<label>工位 <select id="WORKNO"></select></label> <label>零件类别 <select id="MATSORTNO"></select></label>
<button type="button" onclick="stockCall('/Stock/BindWorkTable', {MATHU: v('MATHU')}, function (r) { fill('WORKNO', r, 'WORKSTATIONNO'); })">取工位</button>
<button type="button" onclick="stockCall('/Stock/BindMatSortTable', {MATHU: v('MATHU')}, function (r) { fill('MATSORTNO', r, 'MATSORTNO'); })">取零件类别</button>
<script type="text/javascript">function fill(id, r, col) { document.getElementById(id).innerHTML = JSON.parse(r).map(function (x) { return '<option>' + qmEsc(x[col]) + '</option>'; }).join(''); }</script>
<br/>
<button type="button" onclick="stockCall('/Stock/SupplierReq', {MATHU: v('MATHU'), WORKNO: v('WORKNO'), MATSORTNO: v('MATSORTNO')})">供应商齐套出库</button>
<button type="button" onclick="stockCall('/Stock/CancelRemark', {MATHU: v('MATHU')})">取消备注</button>
<br/>
<label>多个条码(逗号分隔) <input id="JBARCODES" size="60" /></label>
<button type="button" onclick="stockCall('/Stock/MustOutReq', {JBARCODES: v('JBARCODES')})">齐套要货</button>
<button type="button" onclick="stockCall('/Stock/MustOutReq1', {JBARCODES: v('JBARCODES')})">齐套要货(提示)</button>
</div>
<% Html.RenderPartial("Scan"); %>
</asp:Content>
