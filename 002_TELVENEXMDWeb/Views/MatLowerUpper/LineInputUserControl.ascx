<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.MD.Web.Models.Dict.MatLowerUpperModel>" %>
<select name="LINEID" data-url="/Dict/GetLineComBoxDataSource?corpID=<%: Url.Encode(Model.CORPID ?? "") %>" data-value="<%: Model.HiddeLineId ?? Model.LINEID %>"><option value=""></option></select>
