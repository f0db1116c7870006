using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Basic
{
    /// <summary>
    /// The combo box lists of the PLP web (DictController): warehouses, lines, workstations, part
    /// sorts, demand places and the other master-data lists. Deleted records (FLGDEL = '1') are left out.
    /// </summary>
    public class DictBLL
    {
        private const string Live = " AND IFNULL(t.FLGDEL, '0') <> '1'";

        private static string User { get { return AccountController.GetLoginInfo().UserName; } }

        public List<Corp> GetCorp()
        {
            return EntityStore<Corp>.ToList(DataFactory.Query("SELECT t.* FROM Corp t WHERE 1=1" + Live + " ORDER BY t.CORPCODE"));
        }

        /// <summary>The warehouses given to the signed-in user (table UserCorp); all of them when none is given.</summary>
        public List<Corp> GetUserCorp()
        {
            List<Corp> corps = EntityStore<Corp>.ToList(DataFactory.Query("SELECT t.* FROM Corp t JOIN UserCorp u ON u.CORPID = t.CORPID WHERE u.USERNAME = @p0" + Live + " ORDER BY t.CORPCODE", User));
            return corps.Count > 0 ? corps : GetCorp();
        }

        public List<Line> GetLineByCorpID(string cropId)
        {
            return EntityStore<Line>.ToList(DataFactory.Query("SELECT t.* FROM Line t WHERE t.CORPID = @p0" + Live + " ORDER BY t.LINENO", cropId ?? ""));
        }

        /// <summary>The lines of a warehouse when the user may use that warehouse (see GetUserCorp), otherwise none.</summary>
        public List<Line> GetLineUserByCorpID(string cropId)
        {
            return GetUserCorp().Exists(c => c.CORPID == cropId) ? GetLineByCorpID(cropId) : new List<Line>();
        }

        /// <summary>The workstations matching each of plant, warehouse, line and part that is given.</summary>
        public List<WorkStation> GetWorkStationByParmId(string werksId, string cropID, string lineID, string matID)
        {
            List<object> args = new List<object>();
            string where = "";
            foreach (KeyValuePair<string, string> f in new Dictionary<string, string> { { "WERKSID", werksId }, { "CORPID", cropID }, { "LINEID", lineID }, { "MATERIALID", matID } })
            {
                if (string.IsNullOrEmpty(f.Value)) continue;
                where += " AND t." + f.Key + " = @p" + args.Count;
                args.Add(f.Value);
            }
            return EntityStore<WorkStation>.ToList(DataFactory.Query("SELECT t.* FROM WorkStation t WHERE 1=1" + where + Live + " ORDER BY t.WORKSTATIONNO", args.ToArray()));
        }

        /// <summary>The sort of the part MATID; every sort when no part is given.</summary>
        public List<MaterialSort> GetMatSortByMatidCorpidLineid(string MATID, string CORPID, string LineID, string workstationid, string WerksID)
        {
            if (string.IsNullOrEmpty(MATID))
                return EntityStore<MaterialSort>.ToList(DataFactory.Query("SELECT t.* FROM MaterialSort t WHERE 1=1" + Live + " ORDER BY t.MATSORTNO"));
            return EntityStore<MaterialSort>.ToList(DataFactory.Query("SELECT t.* FROM MaterialSort t JOIN Material m ON m.MATSORTNO = t.MATSORTNO WHERE m.MATERIALID = @p0" + Live + " ORDER BY t.MATSORTNO", MATID));
        }

        /// <summary>The demand places of a warehouse, and of a plant when one is given.</summary>
        public List<Placedis> GetPlacedisByWeirksId(string cropId, string werkId)
        {
            return EntityStore<Placedis>.ToList(DataFactory.Query("SELECT t.* FROM Placedis t WHERE (t.CORPID = @p0 OR @p0 = '') AND (t.WERKSID = @p1 OR @p1 = '')" + Live + " ORDER BY t.PLACEDISNO", cropId ?? "", werkId ?? ""));
        }

        /// <summary>Lists by kind: the table, its value column, its text column.</summary>
        private static readonly Dictionary<string, string[]> Kinds = new Dictionary<string, string[]>
        {
            { "corp", new[] { "Corp", "CORPID", "CORPCODE" } },
            { "factory", new[] { "Factory", "WerksId", "WerksNo" } },
            { "material", new[] { "Material", "MATERIALID", "MATERIALNO" } },
            { "utensil", new[] { "UtenSil", "UTENSILID", "UTENSILNO" } },
            { "sendplace", new[] { "HMatSendPlace", "SENDPLACEID", "SENDPLACENO" } },
            { "sendsplr", new[] { "SendSplr", "SENDSPLRNO", "SENDSPLR" } },
            { "cpackplace", new[] { "CpackPlace", "CPACKPLACEID", "CPACKPLACENO" } },
            { "returnreason", new[] { "ReturnReason", "REASONID", "REASONDESC" } },
            { "organ", new[] { "Organ", "ORGANID", "ORGANNAME" } },
        };

        /// <summary>The rows (columns ID, TEXT) of the master-data list of kind, in text order.</summary>
        public DataTable PlpDict_GetComboRows(string kind)
        {
            string[] k;
            if (kind == null || !Kinds.TryGetValue(kind.ToLower(), out k)) throw new System.ArgumentException("未知的下拉数据：" + kind);
            return DataFactory.Query("SELECT t." + k[1] + " AS ID, t." + k[2] + " AS TEXT FROM " + k[0] + " t WHERE 1=1" + Live + " ORDER BY t." + k[2]);
        }
    }
}
