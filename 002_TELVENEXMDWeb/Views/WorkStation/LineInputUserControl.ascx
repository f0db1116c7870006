<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.MD.Web.Models.Dict.WorkStationModel>" %>
<select name="LINEID" data-url="/Dict/GetLineComBoxDataSource?cropId=<%: Url.Encode(Model.CORPID ?? "") %>" data-value="<%: Model.LINENO %>"></select>
