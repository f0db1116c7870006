/*
 * Builds the MD web's storage-page combo boxes. Warehouse lists come as Corp objects from
 * StorageDict_GetCorpList, and Corps turns them into value-text pairs. Area and cargo-type lists
 * come as DataTables through Rows. Both paths end in Combo, which puts an entry with an empty ID
 * and a whitespace-only text first.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Entity.Dict;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>Combo box sources of the storage pages (areas, bins, workstations, carriers).</summary>
    public partial class DictController : QController
    {
        private ActionResult Combo(IEnumerable<string[]> items)
        {
            ComboboxResult r = new ComboboxResult();
            r.Add(new ComboboxItem() { ID = "", Text = "　" });
            foreach (string[] i in items) r.Add(new ComboboxItem() { ID = i[0], Text = i[1] });
            return Content(r.ToString());
        }

        private List<string[]> Corps(bool byCode)
        {
            List<string[]> list = new List<string[]>();
            // Take a Corp with CORPID C1, CORPCODE W01 and CORPNAME Main: byCode gives value W01
            // with text W01 Main, otherwise the pair is value C1 with text W01. A null CORPNAME
            // leaves W01 followed by a space.
            foreach (Corp c in GetServiceAgent().InvokeServiceFunction<List<Corp>>("StorageDict_GetCorpList"))
                list.Add(byCode ? new[] { c.CORPCODE, c.CORPCODE + " " + c.CORPNAME } : new[] { c.CORPID, c.CORPCODE });
            return list;
        }

        [HandleException]
        public ActionResult GetWarehouseByPapsComboxSource() { return Combo(Corps(false)); }

        [HandleException]
        public ActionResult GetWarehouseComboxSource() { return Combo(Corps(true)); }

        private ActionResult Rows(string function, string id, string text, params object[] args)
        {
            List<string[]> list = new List<string[]>();
            foreach (System.Data.DataRow r in GetServiceAgent().InvokeServiceFunction<System.Data.DataTable>(function, args).Rows)
                list.Add(new[] { System.Convert.ToString(r[id]), System.Convert.ToString(r[text]) });
            return Combo(list);
        }

        /// <summary>The storage areas of a warehouse.</summary>
        [HandleException]
        public ActionResult GetAreaComBoxDataSource(string corpId) { return Rows("StorageDict_GetAreaList", "AREAID", "AREACODE", corpId ?? ""); }

        [HandleException]
        public ActionResult GetCargoTypeComBoxDataSource() { return Rows("StorageDict_GetCargoTypeList", "CARGOTYPEID", "CARGOTYPECODE"); }

    }
}
