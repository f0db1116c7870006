using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using QMFrameWork.Data;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// Combo box data of the part-master pages (CKD batch priority, cart relations).
    /// </summary>
    public partial class DictController : QController
    {
        /// <summary>An empty first item, then one item per row (ID = first column, Text = second) of the query.</summary>
        private ContentResult PartsCombo(string sql, params object[] args)
        {
            ComboboxResult result = new ComboboxResult();
            result.Add(new ComboboxItem() { ID = "", Text = "　" });
            foreach (DataRow r in DataFactory.Query(sql, args).Rows)
                result.Add(new ComboboxItem() { ID = r[0].ToString(), Text = r[1].ToString() });
            return Content(result.ToString());
        }







    }
}
