<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<TELVENEX.PLP.Web.Models.Bus.MMStockModel>" %>
<label>路线 <select name="LINEID" data-url="/Dict/GetLineComBoxDataSource?cropId=<%: Model.CORPID %>" onchange="this.form.LINENO.value=this.selectedIndex>0?this.options[this.selectedIndex].text:''"></select></label>
<input type="hidden" name="LINENO" value="<%: Model.LINENO %>" />
