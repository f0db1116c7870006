/*
 * Serves the PLP pages' combo boxes as content built from a ComboboxResult. Master-data lists come
 * from the service function PlpDict_GetComboRows by kind, and fixed code lists come from the
 * static FixedKinds table. Both kinds of list pass their value-text pairs through Combo, which
 * always puts an entry with an empty ID first. The seven parameterless Get...Source actions at the
 * end only forward a fixed kind to GetDictList.
 */
using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>The combo box sources that the PLP models' JsonUtl name besides the ones above.</summary>
    public partial class DictController
    {
        /// <summary>Fixed lists by kind: value, text.</summary>
        private static readonly Dictionary<string, string[][]> FixedKinds = new Dictionary<string, string[][]>
        {
            { "PRINTFLAG", new[] { new[] { "0", "未打印" }, new[] { "1", "已打印" } } },
            { "PRINTFLAG1", new[] { new[] { "0", "未打印" }, new[] { "1", "已打印" } } },
            { "STOCKTYPE", new[] { new[] { "1", "货架" }, new[] { "2", "地堆" } } },
            { "OPERATETYPE", new[] { new[] { "101", "101 入库" }, new[] { "261", "261 出库" }, new[] { "311", "311 移库" }, new[] { "122", "122 退货" } } },
            { "SENDSTATE", new[] { new[] { "0", "未发货" }, new[] { "1", "已发货" }, new[] { "2", "已到货" } } },
        };

        /// <summary>
        /// Each array must hold at least two strings, because index 0 becomes the item's ID and
        /// index 1 its text, so a shorter array throws. An empty sequence still yields the one
        /// blank entry.
        /// </summary>
        private ActionResult Combo(IEnumerable<string[]> items)
        {
            ComboboxResult comboboxResult = new ComboboxResult();
            comboboxResult.Add(new ComboboxItem() { ID = "", Text = EmptyItemTitle });
            foreach (string[] item in items) comboboxResult.Add(new ComboboxItem() { ID = item[0], Text = item[1] });
            return Content(comboboxResult.ToString());
        }

        /// <summary>A master-data list (kind corp, factory, material, utensil, sendplace, sendsplr, cpackplace, returnreason, organ).</summary>
        [HandleException]
        public ActionResult GetDictList(string kind)
        {
            DataTable dt = GetServiceAgent().InvokeServiceFunction<DataTable>("PlpDict_GetComboRows", kind);
            List<string[]> items = new List<string[]>();
            // Rows must carry columns named ID and TEXT, since a missing column makes the indexer
            // throw; a DBNull value turns into an empty string.
            foreach (DataRow r in dt.Rows) items.Add(new[] { r["ID"].ToString(), r["TEXT"].ToString() });
            return Combo(items);
        }

        [HandleException]
        public ActionResult GetFixedComboxSource(string kind)
        {
            string[][] items;
            // A null kind is looked up as an empty string because TryGetValue throws on a null
            // key. An unknown kind, or one with the wrong letter case, gives only the blank entry,
            // while SENDSTATE gives the blank entry plus three items.
            return Combo(FixedKinds.TryGetValue(kind ?? "", out items) ? items : new string[0][]);
        }

        public ActionResult GetFactoryComBoxDataSource() { return GetDictList("factory"); }
        public ActionResult GetMaterialComBoxDataSource() { return GetDictList("material"); }
        public ActionResult GetUtenSilComBoxDataSource() { return GetDictList("utensil"); }
        public ActionResult GetSendPlaceComBoxDataSource() { return GetDictList("sendplace"); }
        public ActionResult GetSendSplrListComboxSource() { return GetDictList("sendsplr"); }
        public ActionResult GetCpackPlaceList2ComBoxDataSource() { return GetDictList("cpackplace"); }
        public ActionResult GetOrganComboxDataSource() { return GetDictList("organ"); }
    }
}
