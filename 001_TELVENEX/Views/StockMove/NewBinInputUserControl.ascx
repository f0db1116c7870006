<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.Web.Models.Bus.AllStationMoveModel>" %>
<label>目标库位 <select name="NEWBINID" data-url="/Dict/GetBinByCorpComboxSource?corpId=<%: Model.NEWCORPID %>"></select></label>
