<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<label>原库位 <select name="OLDBINID" data-url="/Dict/GetBinByCorpComboxSource?corpId=<%: Model.CORPID %>" onchange="smItems()"></select></label>
