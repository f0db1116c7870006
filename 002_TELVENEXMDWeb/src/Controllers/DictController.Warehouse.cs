/*
 * Supplies the MD web's combo boxes. Most actions call WarehouseCombo with a kind and an optional
 * parent id, and the service function WarehouseComboRows returns ID and Text columns for them. The
 * organization list uses PlpDict_GetComboRows instead, and fixed code lists come from
 * WarehouseFixed. Every list starts with an entry whose ID and text are both empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// Combo box sources that the MD models' JsonUtl name (/Dict/...): warehouses, plants, parts,
    /// lines, ship-from places, utensils, cart types, part categories and the fixed code lists.
    /// </summary>
    public partial class DictController : QController
    {
        /// <summary>
        /// Each array alternates value and text, so it must have an even length; REQTYPE, with four
        /// strings, yields two items.
        /// </summary>
        private static readonly Dictionary<string, string[]> WarehouseFixed = new Dictionary<string, string[]>()
        {
            { "CargoType", new[] { "1", "普通货位", "2", "转换包装货位", "3", "暂存货位" } },
            { "STOCKTYPE", new[] { "1", "平置", "2", "堆叠", "3", "货架" } },
            { "SORTTYPE", new[] { "0", "外购件", "1", "自制件" } },
            { "FilterType", new[] { "1", "批次号", "2", "零件号", "3", "供应商" } },
            { "CarOpen", new[] { "1", "左开", "2", "右开", "3", "双开" } },
            { "REQTYPE", new[] { "1", "拉动要货", "2", "计划要货" } }
        };

        private ActionResult WarehouseCombo(string kind, string parent)
        {
            ComboboxResult r = new ComboboxResult();
            r.Add(new ComboboxItem() { ID = "", Text = "" });
            // kind and parent go to the service in that order, and parent is null for the lists
            // that take no filter.
            foreach (DataRow row in GetServiceAgent().InvokeServiceFunction<DataTable>("WarehouseComboRows", kind, parent).Rows)
                r.Add(new ComboboxItem() { ID = row["ID"].ToString(), Text = row["Text"].ToString() });
            return Content(r.ToString());
        }

        [HandleException] public ActionResult GetCorpComBoxDataSource() { return WarehouseCombo("corp", null); }
        [HandleException] public ActionResult GetFactoryComBoxDataSource() { return WarehouseCombo("factory", null); }
        [HandleException] public ActionResult GetMaterialComBoxDataSource(string werksID) { return WarehouseCombo("material", werksID); }
        /// <summary>
        /// Returns exactly what GetMaterialComBoxDataSource returns for the same werksID.
        /// </summary>
        [HandleException] public ActionResult GetMaterialByIdComBoxDataSource(string werksID) { return WarehouseCombo("material", werksID); }
        /// <summary>
        /// The first non-null of corpID and cropId becomes the parent: with corpID null and cropId
        /// C1 the filter is C1, and with both null the parent is null.
        /// </summary>
        [HandleException] public ActionResult GetLineComBoxDataSource(string corpID, string cropId) { return WarehouseCombo("line", corpID ?? cropId); }
        [HandleException] public ActionResult GetSendPlaceComBoxDataSource() { return WarehouseCombo("sendplace", null); }
        [HandleException] public ActionResult GetUtenSilComBoxDataSource() { return WarehouseCombo("utensil", null); }
        [HandleException] public ActionResult GetMotherCarComBoxDataSource() { return WarehouseCombo("mothercar", null); }
        [HandleException] public ActionResult GetSonCarComBoxDataSource() { return WarehouseCombo("soncar", null); }
        /// <summary>The organizations of the sample users (Examples edit page).</summary>
        [HandleException]
        public ActionResult GetOrganComboxDataSource()
        {
            ComboboxResult r = new ComboboxResult();
            r.Add(new ComboboxItem() { ID = "", Text = "" });
            // Unlike WarehouseCombo, this reads the column TEXT from the PLP dictionary function,
            // with kind organ.
            foreach (DataRow row in GetServiceAgent().InvokeServiceFunction<DataTable>("PlpDict_GetComboRows", "organ").Rows)
                r.Add(new ComboboxItem() { ID = row["ID"].ToString(), Text = row["TEXT"].ToString() });
            return Content(r.ToString());
        }

        /// <summary>The repacking stations, for the station choice of the C-pack part page.</summary>
        [HandleException] public ActionResult GetCpackPlaceComBoxDataSource() { return WarehouseCombo("cpackplace", null); }

        /// <summary>kind=corp: the plants (a warehouse's plant); kind=allmatsort: all part categories.</summary>
        [HandleException]
        public ActionResult GetDictList(string kind)
        {
            // Only corp is mapped, to factory; every other value, whether allmatsort, null or
            // anything else, asks for matsort.
            return WarehouseCombo(kind == "corp" ? "factory" : "matsort", null);
        }

        [HandleException]
        public ActionResult GetFixedComboxSource(string kind)
        {
            ComboboxResult r = new ComboboxResult();
            r.Add(new ComboboxItem() { ID = "", Text = "" });
            string[] items;
            // The null test comes first because TryGetValue throws on a null key. An unknown kind
            // leaves only the empty entry.
            if (kind != null && WarehouseFixed.TryGetValue(kind, out items))
                for (int i = 0; i < items.Length; i += 2) r.Add(new ComboboxItem() { ID = items[i], Text = items[i + 1] });
            return Content(r.ToString());
        }
    }
}
