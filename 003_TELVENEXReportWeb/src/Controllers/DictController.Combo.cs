/*
 * Fills the Report web's warehouse, plant and organization combo boxes. Each action creates its
 * own ServiceAgent and maps the returned objects or rows to items. None of these three adds an
 * empty first entry, so each list holds only the returned rows.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.ServicesAgent;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>The warehouse, plant and organization combo boxes the Report models' JsonUtl name.</summary>
    public partial class DictController
    {
        [HandleException]
        public ActionResult GetCorpComBoxDataSource()
        {
            ComboboxResult result = new ComboboxResult();
            foreach (Corp c in new ServiceAgent().InvokeServiceFunction<List<Corp>>("ReportDict_GetCorpList"))
                result.Add(new ComboboxItem { ID = c.CORPID, Text = c.CORPCODE });
            return Content(result.ToString());
        }

        [HandleException]
        public ActionResult GetFactoryComBoxDataSource()
        {
            ComboboxResult result = new ComboboxResult();
            foreach (Factory f in new ServiceAgent().InvokeServiceFunction<List<Factory>>("ReportDict_GetFactoryList"))
                result.Add(new ComboboxItem { ID = f.WerksId, Text = f.WerksNo });
            return Content(result.ToString());
        }

        /// <summary>The organizations of the sample users (Examples edit page).</summary>
        [HandleException]
        public ActionResult GetOrganComboxDataSource()
        {
            ComboboxResult result = new ComboboxResult();
            // Uses the same function and kind as the PLP and MD organization lists, and the rows
            // need ID and TEXT columns.
            foreach (System.Data.DataRow r in new ServiceAgent().InvokeServiceFunction<System.Data.DataTable>("PlpDict_GetComboRows", "organ").Rows)
                result.Add(new ComboboxItem { ID = r["ID"].ToString(), Text = r["TEXT"].ToString() });
            return Content(result.ToString());
        }
    }
}
