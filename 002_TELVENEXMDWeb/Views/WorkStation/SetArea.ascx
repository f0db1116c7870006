<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.MD.Web.Models.Dict.WorkStationModel>" %>
<select name="AREAID" data-url="/Dict/GetAreaComBoxDataSource?corpId=<%: Url.Encode(Model.CORPID ?? "") %>"></select>
