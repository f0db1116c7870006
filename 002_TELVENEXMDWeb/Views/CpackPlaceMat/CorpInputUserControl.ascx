<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.MD.Web.Models.Dict.CpackPlaceMatModel>" %>
<input type="hidden" name="OLDCOPRID" value="<%: Model.OLDCOPRID %>" /><input type="text" name="OLDCOPRCODE" value="<%: Model.OLDCOPRCODE %>" readonly="readonly" />
