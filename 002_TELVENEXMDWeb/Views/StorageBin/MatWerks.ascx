<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.MD.Web.Models.Dict.StorageBinModel>" %>
<select name="MATERIALID" data-url="/Dict/GetMaterialByIdComBoxDataSource?werksID=<%: Url.Encode(Model.WERKSID ?? "") %>"></select>
