/*
 * Validates and stores low and high stock alert levels for each part, warehouse and route. Check
 * resolves the plant, warehouse, route and part ids, tests that they belong together and that the
 * levels are ordered, and fills in codes and names. It also rejects a second record for the same
 * part, warehouse and route, found by Same. Create clears the id and uses the modify path; errors
 * come back in DataResult.Msg and exceptions in DataResult.Ex instead of being thrown. Import maps
 * the sheet's numbers to ids and adopts the id of a matching stored record before running Check.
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
    /// Low and high stock alert levels of a part on a route of a warehouse (table MatLowerUpper):
    /// one record per part, warehouse and route; 0 &lt;= low &lt;= high; the part is of the plant and
    /// the route of the warehouse.
    /// </summary>
    public class MatLowerUpperBLL
    {
        public MatLowerUpper GetMatLowerUpperById(MatLowerUpper keyOnly)
        {
            MatLowerUpper m = EntityStore<MatLowerUpper>.Get("MATLUID", keyOnly.MATLUID);
            // An unknown id throws KeyNotFoundException rather than returning null.
            if (m == null) throw new KeyNotFoundException("零件高低储不存在：" + keyOnly.MATLUID);
            return m;
        }

        /// <summary>The error of a record whose plant, warehouse, route and part ids are set, or null; fills their codes and names.</summary>
        private static string Check(MatLowerUpper m)
        {
            Factory f = string.IsNullOrEmpty(m.WERKSID) ? null : EntityStore<Factory>.Get("WerksId", m.WERKSID);
            Corp c = string.IsNullOrEmpty(m.CORPID) ? null : EntityStore<Corp>.Get("CORPID", m.CORPID);
            Line l = string.IsNullOrEmpty(m.LINEID) ? null : EntityStore<Line>.Get("LINEID", m.LINEID);
            Material mat = string.IsNullOrEmpty(m.MATERIALID) ? null : EntityStore<Material>.Get("MATERIALID", m.MATERIALID);
            if (f == null) return "工厂不存在";
            if (c == null) return "仓库不存在";
            // A route stored under another warehouse is rejected with the same message as a
            // missing route.
            if (l == null || l.CORPID != c.CORPID) return "路线不属于该仓库";
            // A part without a plant passes, because its null WERKSID is replaced by the plant's
            // own id. A part of another plant fails.
            if (mat == null || (mat.WERKSID ?? f.WerksId) != f.WerksId) return "零件不属于该工厂";
            if (m.LOWERNUMBER < 0 || m.CACHELOWNUMBER < 0) return "报警值不能为负数";
            // With low 10 and high 5 the record fails. Because low must be at least 0, high can
            // then never be negative either.
            if (m.LOWERNUMBER > m.UPPERNUMBER) return "低储报警值不能大于高储报警值";
            m.WERKSNO = f.WerksNo; m.WERKSNAME = f.WerksName; m.CORPCODE = c.CORPCODE; m.CORPNAME = c.CORPNAME;
            m.LINENO = l.LINENO; m.LINENAME = l.LINENAME; m.MATERIALNO = mat.MATERIALNO; m.MATERIALNAME = mat.MATERIALNAME;
            // Any flag value other than "1", including null, is stored as "0".
            m.LOWERALERTFLAG = m.LOWERALERTFLAG == "1" ? "1" : "0"; m.UPPERALERTFLAG = m.UPPERALERTFLAG == "1" ? "1" : "0";
            MatLowerUpper same = Same(m);
            // A match carrying the record's own id is allowed, so an edit can keep its part,
            // warehouse and route.
            if (same != null && same.MATLUID != m.MATLUID) return "该零件在此仓库路线下的高低储已存在";
            return null;
        }

        private static MatLowerUpper Same(MatLowerUpper m)
        {
            // Null ids are searched as empty values.
            return WarehouseDictRows.FindBy<MatLowerUpper>("MATERIALID", m.MATERIALID ?? "", "CORPID", m.CORPID ?? "", "LINEID", m.LINEID ?? "");
        }

        public DataResult<int> CreationMatLowerUpper(MatLowerUpper item)
        {
            item.MATLUID = null;
            return ModifyMatLowerUpper(item);
        }

        public DataResult<int> ModifyMatLowerUpper(MatLowerUpper item)
        {
            DataResult<int> r = new DataResult<int>();
            try
            {
                // Check returns null when the record is valid. A non-null message stops the save
                // and leaves IsSuccess false.
                r.Msg = Check(item);
                if (r.Msg != null) return r;
                WarehouseDictRows.Save(item, "MATLUID");
                r.IsSuccess = true; r.Result = 1;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        public DataResult<int> DeleteMatLowerUpper(List<string> keys)
        {
            int n = EntityStore<MatLowerUpper>.Delete("MATLUID", keys);
            // An empty list, or keys that match nothing, give IsSuccess false and the
            // select-records message.
            return new DataResult<int>() { IsSuccess = n > 0, Result = n, Msg = n > 0 ? "删除成功" + n + "条" : "请选择要删除的记录" };
        }

        public DataPage GetMatLowerUppers(MatLowerUpper filter, DataPage page)
        {
            return EntityStore<MatLowerUpper>.Page(filter, page, "t.CORPCODE, t.LINENO, t.MATERIALNO");
        }

        public DataTable ExportMatLowerUpperInfo(MatLowerUpper filter)
        {
            return WarehouseDictRows.Export(filter, "MATLUID", "t.CORPCODE, t.LINENO, t.MATERIALNO");
        }

        /// <summary>Rows keyed by part number, warehouse code, route number and plant number.</summary>
        public DataResult<ImportMessage> ImportMatLowerUpperInfo(List<MatLowerUpper> rows)
        {
            return WarehouseDictRows.Import(rows, "MATLUID",
                m =>
                {
                    Factory f = WarehouseDictRows.FindBy<Factory>("WerksNo", m.WERKSNO ?? "");
                    Corp c = WarehouseDictRows.FindBy<Corp>("CORPCODE", m.CORPCODE ?? "");
                    // The route is sought only within the warehouse found, so the same route
                    // number in another warehouse is not picked up. With no warehouse there is no
                    // route.
                    Line l = c == null ? null : WarehouseDictRows.FindBy<Line>("LINENO", m.LINENO ?? "", "CORPID", c.CORPID);
                    Material mat = WarehouseDictRows.FindBy<Material>("MATERIALNO", m.MATERIALNO ?? "", "WERKSNO", m.WERKSNO ?? "");
                    m.WERKSID = f == null ? null : f.WerksId; m.CORPID = c == null ? null : c.CORPID;
                    m.LINEID = l == null ? null : l.LINEID; m.MATERIALID = mat == null ? null : mat.MATERIALID;
                    MatLowerUpper same = Same(m);
                    // Taking the stored record's id lets Check's duplicate test pass for a row
                    // that repeats an existing part, warehouse and route.
                    m.MATLUID = same == null ? null : same.MATLUID;
                    return Check(m);
                },
                Same);
        }
    }
}
