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
        private static readonly Dictionary<string, string[][]> FixedKinds = new Dictionary<string, string[][]>()
        {
            { "CargoType", new[] { new[] { "1", "货架" }, new[] { "2", "地堆" } } },
            { "REQTYPE", new[] { new[] { "1", "拉动要货" }, new[] { "2", "计划要货" } } },
        };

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
            foreach (Corp c in GetServiceAgent().InvokeServiceFunction<List<Corp>>("StorageDict_GetCorpList"))
                list.Add(byCode ? new[] { c.CORPCODE, c.CORPCODE + " " + c.CORPNAME } : new[] { c.CORPID, c.CORPCODE });
            return list;
        }

        /// <summary>The items of a fixed kind (CargoType, REQTYPE).</summary>
        [HandleException]
        public ActionResult GetFixedComboxSource(string kind)
        {
            string[][] items;
            return Combo(kind != null && FixedKinds.TryGetValue(kind, out items) ? items : new string[0][]);
        }

        [HandleException]
        public ActionResult GetCorpComBoxDataSource() { return Combo(Corps(false)); }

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

        /// <summary>The lines of a warehouse (all lines when none is given).</summary>
        [HandleException]
        public ActionResult GetLineComBoxDataSource(string cropId) { return Rows("StorageDict_GetLineList", "LINEID", "LINENO", cropId ?? ""); }

        /// <summary>The parts of a plant (all parts when none is given).</summary>
        [HandleException]
        public ActionResult GetMaterialByIdComBoxDataSource(string werksID) { return Rows("StorageDict_GetMaterialList", "MATERIALID", "MATERIALNO", werksID ?? ""); }

        /// <summary>The storage areas of a warehouse.</summary>
        [HandleException]
        public ActionResult GetAreaComBoxDataSource(string corpId) { return Rows("StorageDict_GetAreaList", "AREAID", "AREACODE", corpId ?? ""); }

        [HandleException]
        public ActionResult GetCargoTypeComBoxDataSource() { return Rows("StorageDict_GetCargoTypeList", "CARGOTYPEID", "CARGOTYPECODE"); }

        [HandleException]
        public ActionResult GetFactoryComBoxDataSource()
        {
            List<string[]> list = new List<string[]>();
            foreach (Factory f in GetServiceAgent().InvokeServiceFunction<List<Factory>>("StorageDict_GetFactoryList"))
                list.Add(new[] { f.WerksId, f.WerksNo });
            return Combo(list);
        }
    }
}
