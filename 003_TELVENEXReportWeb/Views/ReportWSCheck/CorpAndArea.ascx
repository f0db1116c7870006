<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.Report.Web.Models.WSCheckLineModel>" %>
<label>仓库 <select name="CORPID" data-url="/Dict/GetCorpComBoxDataSource" data-value="<%: Model.CORPID %>" onchange="wsCorp(this.value)"><option value=""></option></select></label>
<label>工厂 <select name="AREAID" data-url="/Dict/GetFactoryComBoxDataSource" data-value="<%: Model.AREAID %>"><option value=""></option></select></label>
