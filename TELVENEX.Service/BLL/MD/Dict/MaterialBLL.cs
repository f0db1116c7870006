/*
 * Manages parts and reads part categories. Insert and update both run Save, which wraps Check and
 * turns its message, or any exception, into a DataResult. Check resolves the plant, flattens the
 * chosen categories into three parallel comma lists, normalizes the stop flag and enforces a part
 * number unique within its plant. Updates keep the stored stop state, which only
 * MaterialStopServer changes. Import maps category names and the plant number onto a record and
 * its stored id, then applies the same Check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// Parts (table Material): the number is unique within its plant; categories are kept as
    /// comma lists (MATSORTID, MATSORTNO, SORTNAME); an in-house part (category 03) needs a name;
    /// STOPFLG 1 = stopped; a part that other records use is not deleted.
    /// </summary>
    public class MaterialBLL
    {
        public Material MaterialForEditGetService(Material keyOnly)
        {
            Material m = EntityStore<Material>.Get("MATERIALID", keyOnly.MATERIALID);
            if (m == null) throw new KeyNotFoundException("零件不存在：" + keyOnly.MATERIALID);
            // An unknown id throws. A null category list is returned as an empty string.
            m.MATSORTID = m.MATSORTID ?? "";
            return m;
        }

        /// <summary>The category of that id (an empty one when there is none).</summary>
        public MaterialSort MaterialSortForEditGetService(MaterialSort keyOnly)
        {
            // An empty or unknown id yields a new empty category instead of null.
            return (string.IsNullOrEmpty(keyOnly.MATSORTID) ? null : EntityStore<MaterialSort>.Get("MATSORTID", keyOnly.MATSORTID)) ?? new MaterialSort();
        }

        public List<MaterialSort> MaterialSortQueryService()
        {
            return EntityStore<MaterialSort>.ToList(DataFactory.Query("SELECT * FROM MaterialSort ORDER BY MATSORTNO"));
        }

        /// <summary>The error of a part, or null; fills plant and category fields.</summary>
        private static string Check(Material m)
        {
            // A set WERKSID takes precedence: if it finds no plant, WERKSNO is not tried and the
            // plant is reported missing.
            Factory f = string.IsNullOrEmpty(m.WERKSID) ? (string.IsNullOrEmpty(m.WERKSNO) ? null : WarehouseDictRows.FindBy<Factory>("WerksNo", m.WERKSNO)) : EntityStore<Factory>.Get("WerksId", m.WERKSID);
            if (string.IsNullOrEmpty(m.MATERIALNO)) return "零件号不能为空";
            if (m.MATERIALNO.Length > 18) return "零件号不能超过18位";
            if (f == null) return "工厂不存在";
            m.WERKSID = f.WerksId; m.WERKSNO = f.WerksNo; m.WERKSNAME = f.WerksName;
            // Null entries and categories without an id are dropped, and the rest keep their order
            // in all three lists. For example, ids a,b with codes 01,03 give MATSORTID "a,b" and
            // MATSORTNO "01,03".
            List<MaterialSort> sorts = (m.MATERIALSORT ?? new List<MaterialSort>()).Where(s => s != null && !string.IsNullOrEmpty(s.MATSORTID)).ToList();
            m.MATSORTID = string.Join(",", sorts.Select(s => s.MATSORTID));
            m.MATSORTNO = string.Join(",", sorts.Select(s => s.MATSORTNO));
            m.SORTNAME = string.Join(",", sorts.Select(s => s.SORTNAME));
            // This runs after the lists are built, so a part rejected here still carries them.
            if (sorts.Any(s => s.MATSORTNO == "03") && string.IsNullOrEmpty(m.MATERIALNAME)) return "自制件零件名称必填";
            // Any value but "1", including null, becomes "0" (active).
            if (m.STOPFLG != "1") m.STOPFLG = "0";
            // The own id is excluded so an edit can keep its number. An empty id passes NULL, and
            // every part with that number in the plant counts.
            if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Material WHERE MATERIALNO = @p0 AND WERKSID = @p1 AND (@p2 IS NULL OR MATERIALID <> @p2)", m.MATERIALNO, m.WERKSID, string.IsNullOrEmpty(m.MATERIALID) ? null : m.MATERIALID)) > 0)
                return "该工厂下零件号" + m.MATERIALNO + "已存在";
            return null;
        }

        private static DataResult<int> Save(Material m)
        {
            DataResult<int> r = new DataResult<int>();
            try
            {
                r.Msg = Check(m);
                if (r.Msg != null) return r;
                WarehouseDictRows.Save(m, "MATERIALID");
                r.IsSuccess = true; r.Result = 1;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        public DataResult<int> MaterialInsertService(Material m)
        {
            m.MATERIALID = null;
            return Save(m);
        }

        public DataResult<int> MaterialUpdateService(Material m)
        {
            Material old = string.IsNullOrEmpty(m.MATERIALID) ? null : EntityStore<Material>.Get("MATERIALID", m.MATERIALID);
            if (old == null) return new DataResult<int>() { Msg = "零件不存在" };
            // The stored stop flag and reason overwrite the incoming ones, so an edit can neither
            // stop nor restore a part. An unknown id returns the message without saving.
            m.STOPFLG = old.STOPFLG; m.STOPREASON = old.STOPREASON;
            return Save(m);
        }

        /// <summary>Deletes the parts; none when one of them is used by in-house parts, C-pack relations or stock levels.</summary>
        public DataResult<int> MaterialPhyDeleteService(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            // The three usage counts are summed per key, and any use of any selected part aborts
            // the whole delete.
            foreach (string k in keys)
                if (Convert.ToInt32(DataFactory.Scalar("SELECT (SELECT COUNT(*) FROM HMaterial WHERE MATERIALID = @p0) + (SELECT COUNT(*) FROM CpackPlaceMat WHERE MATERIALID = @p0) + (SELECT COUNT(*) FROM MatLowerUpper WHERE MATERIALID = @p0)", k)) > 0)
                    return new DataResult<int>() { Msg = "零件" + (EntityStore<Material>.Get("MATERIALID", k) ?? new Material()).MATERIALNO + "已被使用，不能删除" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<Material>.Delete("MATERIALID", keys) };
        }

        /// <summary>The page of parts matching filter whose stop flag is filter.STOPFLG (1 stopped, else active).</summary>
        public DataResult<DataPage> MaterialQueryPageService(Material filter, DataPage page)
        {
            // Any value other than "1", including null, selects active parts.
            string stop = filter.STOPFLG == "1" ? "1" : "0";
            // The flag is cleared on the caller's filter and applied through the extra condition
            // instead, where a NULL stop flag counts as active.
            filter.STOPFLG = null;
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<Material>.Page(filter, page, "t.MATERIALNO, t.WERKSNO", "AND IFNULL(t.STOPFLG, '0') = @p0", stop) };
        }

        public DataTable MaterialExportExcelService(Material filter)
        {
            return WarehouseDictRows.Export(filter, "MATERIALID", "t.MATERIALNO, t.WERKSNO");
        }

        /// <summary>Rows keyed by part number and plant number; SORTNAME names the categories, comma-separated.</summary>
        public DataResult<ImportMessage> MaterialImportExcelService(List<Material> rows)
        {
            return WarehouseDictRows.Import(rows, "MATERIALID",
                m =>
                {
                    m.MATERIALSORT = new List<MaterialSort>();
                    // Names are trimmed, blanks are dropped and repeats are removed, so "A, B,,A"
                    // gives A and B. The first unknown name fails the row.
                    foreach (string name in (m.SORTNAME ?? "").Split(',').Select(x => x.Trim()).Where(x => x != "").Distinct())
                    {
                        MaterialSort s = WarehouseDictRows.FindBy<MaterialSort>("SORTNAME", name);
                        if (s == null) return "零件类别不存在：" + name;
                        m.MATERIALSORT.Add(s);
                    }
                    // The id is cleared so that Check resolves the plant from the sheet's WERKSNO.
                    m.WERKSID = null;
                    Material same = WarehouseDictRows.FindBy<Material>("MATERIALNO", m.MATERIALNO ?? "", "WERKSNO", m.WERKSNO ?? "");
                    // Adopting the stored id of the part with the same number and plant lets
                    // Check's uniqueness test accept a row that repeats an existing part.
                    m.MATERIALID = same == null ? null : same.MATERIALID;
                    return Check(m);
                },
                m => WarehouseDictRows.FindBy<Material>("MATERIALNO", m.MATERIALNO ?? "", "WERKSNO", m.WERKSNO ?? ""));
        }

        /// <summary>Stops (STOPFLG 1, with STOPREASON) or restores (STOPFLG 0) the parts whose keys MATITEM holds; the count changed.</summary>
        public int MaterialStopServer(Material m)
        {
            int n = 0;
            // Restoring a part clears STOPREASON. Each key is updated on its own and the affected
            // row counts are summed, so unknown keys add nothing.
            foreach (string k in WarehouseDictRows.Keys(m.MATITEM))
                n += DataFactory.Execute("UPDATE Material SET STOPFLG = @p0, STOPREASON = @p1, UPDATEDATE = @p2 WHERE MATERIALID = @p3", m.STOPFLG == "1" ? "1" : "0", m.STOPFLG == "1" ? m.STOPREASON : null, DateTime.Now, k);
            return n;
        }
    }
}
