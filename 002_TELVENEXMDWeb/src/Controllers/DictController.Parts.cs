using System.Collections.Generic;
using System.Data;
using System.Web.Mvc;
using QMFrameWork.Data;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// Combo box data of the part-master pages (CKD batch priority, cart relations): plants,
    /// warehouses, lines, parts, mother and son cars, and the fixed lists.
    /// </summary>
    public partial class DictController : QController
    {
        /// <summary>The fixed lists by kind: CKD filter types and cart opening sides.</summary>
        private static readonly Dictionary<string, string[][]> FixedLists = new Dictionary<string, string[][]>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "FilterType", new[] { new[] { "1", "批次号" }, new[] { "2", "零件号" }, new[] { "3", "供应商" } } },
            { "CarOpen", new[] { new[] { "1", "左开" }, new[] { "2", "右开" }, new[] { "3", "双开" } } },
        };

        /// <summary>An empty first item, then one item per row (ID = first column, Text = second) of the query.</summary>
        private ContentResult PartsCombo(string sql, params object[] args)
        {
            ComboboxResult result = new ComboboxResult();
            result.Add(new ComboboxItem() { ID = "", Text = "　" });
            foreach (DataRow r in DataFactory.Query(sql, args).Rows)
                result.Add(new ComboboxItem() { ID = r[0].ToString(), Text = r[1].ToString() });
            return Content(result.ToString());
        }

        public ActionResult GetFixedComboxSource(string kind)
        {
            ComboboxResult result = new ComboboxResult();
            result.Add(new ComboboxItem() { ID = "", Text = "　" });
            string[][] items;
            if (kind != null && FixedLists.TryGetValue(kind, out items))
                foreach (string[] item in items) result.Add(new ComboboxItem() { ID = item[0], Text = item[1] });
            return Content(result.ToString());
        }

        public ActionResult GetFactoryComBoxDataSource()
        {
            return PartsCombo("SELECT WerksId, CONCAT(WerksNo, ' ', IFNULL(WerksName, '')) FROM Factory WHERE IFNULL(FlgDel, '0') <> '1' ORDER BY WerksNo");
        }

        public ActionResult GetCorpComBoxDataSource()
        {
            return PartsCombo("SELECT CORPID, CORPCODE FROM Corp WHERE IFNULL(FLGDEL, '0') <> '1' ORDER BY CORPCODE");
        }

        /// <summary>The lines of warehouse cropId (the parameter's name as the models write it).</summary>
        public ActionResult GetLineComBoxDataSource(string cropId)
        {
            return PartsCombo("SELECT LINEID, LINENO FROM Line WHERE CORPID = @p0 AND IFNULL(FLGDEL, '0') <> '1' ORDER BY LINENO", cropId ?? "");
        }

        /// <summary>The parts of plant werksID.</summary>
        public ActionResult GetMaterialByIdComBoxDataSource(string werksID)
        {
            return PartsCombo("SELECT MATERIALID, MATERIALNO FROM Material WHERE WERKSID = @p0 AND IFNULL(FLGDEL, '0') <> '1' ORDER BY MATERIALNO", werksID ?? "");
        }

        public ActionResult GetMotherCarComBoxDataSource()
        {
            return PartsCombo("SELECT MOTHERCARTYPEID, MOTHERCARTYPENO FROM MotherCarType WHERE IFNULL(FLGDEL, '0') <> '1' ORDER BY MOTHERCARTYPENO");
        }

        public ActionResult GetSonCarComBoxDataSource()
        {
            return PartsCombo("SELECT SONCARTYPEID, SONCARTYPENO FROM SonCarType WHERE IFNULL(FLGDEL, '0') <> '1' ORDER BY SONCARTYPENO");
        }
    }
}
