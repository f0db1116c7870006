<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.MD.Web.Models.Dict.MatLowerUpperModel>" %>
<select name="MATERIALID" data-url="/Dict/GetMaterialComBoxDataSource?werksID=<%: Url.Encode(Model.WERKSID ?? "") %>" data-value="<%: Model.HiddeMatId ?? Model.MATERIALID %>"><option value=""></option></select>
