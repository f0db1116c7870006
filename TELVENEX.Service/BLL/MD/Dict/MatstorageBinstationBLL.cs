/*
 * Manages which cargo types, each with a priority and a layer capacity, belong to each
 * part-to-workstation relation. Reads join relations to their workstation and left-join the cargo
 * rows, so a relation with no cargo types still shows as one row whose cargo columns are empty.
 * Writes always replace the whole cargo set of one relation: the lines are checked first, then the
 * relation's old rows are deleted and the new ones are inserted. Import finds the relation from
 * workstation, warehouse, line, part and plant codes. It merges the row into the relation's
 * current set and sends the set through the same replace path.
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
    /// The cargo types (货位类型, with priority CARGOTYPELEVEL and capacity LAYEROFHIGH) allowed for a
    /// part at a workstation (table MatStorageBinStation, by the relation MWID of MaterialWorkStation).
    /// The list shows one row per relation and cargo type; its key column WORKSTATID carries the
    /// relation id MWID, by which the edit page is opened and rows are picked for export. (Key columns
    /// are selected through CONCAT: DataTable.Load would otherwise merge rows sharing a table key.)
    /// </summary>
    public class MatstorageBinstationBLL
    {
        /// <summary>
        /// LAYEROFHIGH is read as 0 where a relation has no cargo row yet.
        /// </summary>
        private const string Relations = "SELECT t.* FROM (SELECT CONCAT(mw.MWID, '') AS WORKSTATID, CONCAT(mw.MWID, '') AS MWID, w.WORKSTATIONNO, w.CORPID, w.CORPCODE, w.LINEID, w.LINENO, w.ORDERINDEX, mw.MATERIALID, mw.MATERIALNO, mw.MATERIALNAME, mw.WERKSNO, mw.AREACODE, CONCAT(s.MSID, '') AS MSID, s.CARGOTYPEID, s.CARGOTYPECODE, s.CARGOTYPELEVEL, COALESCE(s.LAYEROFHIGH, 0) AS LAYEROFHIGH, s.CREATEDATE, s.UPDATEDATE"
            + " FROM MaterialWorkStation mw JOIN WorkStation w ON w.WORKSTATID = mw.WORKSTATID LEFT JOIN MatStorageBinStation s ON s.MWID = mw.MWID) t";

        /// <summary>
        /// Adds its parameter values to args; the caller must pass that same list on to the query.
        /// </summary>
        private static string Where(MatStorageBinStation f, List<object> args)
        {
            // Only these search fields go to the generic condition builder; MSID is left out
            // because it carries selected relation ids, handled below.
            MatStorageBinStation search = new MatStorageBinStation() { WORKSTATIONNO = f.WORKSTATIONNO, CORPCODE = f.CORPCODE, LINENO = f.LINENO, MATERIALNO = f.MATERIALNO, WERKSNO = f.WERKSNO, CARGOTYPECODE = f.CARGOTYPECODE, AREACODE = f.AREACODE };
            string where = EntityStore<MatStorageBinStation>.Where(search, args);
            string[] keys = StorageDict.Keys(f.MSID);
            if (keys.Length > 0)
            {
                where += " AND t.MWID IN (" + string.Join(", ", keys.Select((k, i) => "@p" + (args.Count + i))) + ")";
                args.AddRange(keys);
            }
            return where;
        }

        public WorkStation MatstorageBinstationBLL_Get(WorkStation keyOnly)
        {
            // Throws instead of returning an empty set, so an unknown relation cannot open as an
            // empty edit page.
            if (EntityStore<MaterialWorkStation>.Get("MWID", keyOnly.MWID) == null) throw new KeyNotFoundException("工位零件关系不存在：" + keyOnly.MWID);
            // Cargo types come back in CARGOTYPELEVEL order.
            return new WorkStation() { MWID = keyOnly.MWID, MaterialMatstorageBinstation = EntityStore<MatStorageBinStation>.ToList(DataFactory.Query("SELECT * FROM MatStorageBinStation WHERE MWID = @p0 ORDER BY CARGOTYPELEVEL", keyOnly.MWID)) };
        }

        public DataTable MatstorageBinstationBLL_GetDetail(string mwid)
        {
            DataTable dt = DataFactory.Query("SELECT w.WORKSTATIONNO, w.CORPCODE, w.LINENO, mw.MATERIALNO, mw.WERKSNO FROM MaterialWorkStation mw JOIN WorkStation w ON w.WORKSTATID = mw.WORKSTATID WHERE mw.MWID = @p0", mwid);
            // Null, not an empty table, when the relation does not exist.
            return dt.Rows.Count == 0 ? null : dt;
        }

        /// <summary>Replaces the cargo types of the relation header.MWID by lines; 0 when the relation is unknown.</summary>
        public int MatstorageBinstationBLL_Insert(List<MatStorageBinStation> lines, MatStorageBinStation header)
        {
            // The relation's part, plant and area columns are read under the aliases MID, MNO,
            // MNAME, WNO, AID and ACODE, which the copy below uses.
            DataTable rel = DataFactory.Query("SELECT w.*, mw.MATERIALID AS MID, mw.MATERIALNO AS MNO, mw.MATERIALNAME AS MNAME, mw.WERKSNO AS WNO, mw.AREAID AS AID, mw.AREACODE AS ACODE FROM MaterialWorkStation mw JOIN WorkStation w ON w.WORKSTATID = mw.WORKSTATID WHERE mw.MWID = @p0", header.MWID);
            if (rel.Rows.Count == 0) return 0;
            DataRow r = rel.Rows[0];
            List<MatStorageBinStation> rows = new List<MatStorageBinStation>();
            // A null list leads to the delete below with no inserts, which clears the relation.
            foreach (MatStorageBinStation l in lines ?? new List<MatStorageBinStation>())
            {
                // Looks a line up by id first and falls back to its code, so import rows that
                // carry only a code resolve too.
                CargoType t = EntityStore<CargoType>.Get("CARGOTYPEID", l.CARGOTYPEID ?? "") ?? EntityStore<CargoType>.Get("CARGOTYPECODE", l.CARGOTYPECODE ?? "");
                if (t == null) throw new ArgumentException("货位类型不存在：" + (l.CARGOTYPECODE ?? l.CARGOTYPEID));
                // Every line is checked before anything is deleted, so an unknown or repeated
                // cargo type throws and leaves the stored rows as they were.
                if (rows.Any(x => x.CARGOTYPEID == t.CARGOTYPEID)) throw new ArgumentException("货位类型重复：" + t.CARGOTYPECODE);
                rows.Add(new MatStorageBinStation()
                {
                    MSID = Guid.NewGuid().ToString(), MWID = header.MWID, CARGOTYPEID = t.CARGOTYPEID, CARGOTYPECODE = t.CARGOTYPECODE, CARGOTYPE = t.CARGOTYPE,
                    CARGOTYPELEVEL = l.CARGOTYPELEVEL, LAYEROFHIGH = l.LAYEROFHIGH, WORKSTATID = (string)r["WORKSTATID"], WORKSTATIONNO = r["WORKSTATIONNO"] as string,
                    CORPID = r["CORPID"] as string, CORPCODE = r["CORPCODE"] as string, LINEID = r["LINEID"] as string, LINENO = r["LINENO"] as string,
                    MATERIALID = r["MID"] as string, MATERIALNO = r["MNO"] as string, MATERIALNAME = r["MNAME"] as string, WERKSNO = r["WNO"] as string,
                    AREAID = r["AID"] as string, AREACODE = r["ACODE"] as string, FLGDEL = "0", CREATEDATE = DateTime.Now, UPDATEDATE = DateTime.Now
                });
            }
            // Delete-then-insert gives every row a new MSID on each save.
            DataFactory.Execute("DELETE FROM MatStorageBinStation WHERE MWID = @p0", header.MWID);
            foreach (MatStorageBinStation row in rows) EntityStore<MatStorageBinStation>.Insert(row);
            return rows.Count + 1;
        }

        public DataPage MatstorageBinstationBLL_GetList(MatStorageBinStation filter, DataPage page)
        {
            List<object> args = new List<object>();
            // A fresh args list per call, because Where appends to it.
            return DataFactory.QueryPage(page, Relations + Where(filter, args), "WORKSTATIONNO, MATERIALNO, CARGOTYPELEVEL", args.ToArray());
        }

        /// <summary>The rows matching the search; only those of the selected relations when MSID holds keys.</summary>
        public DataTable MatstorageBinstationBLL_GetExportData(MatStorageBinStation filter)
        {
            List<object> args = new List<object>();
            return DataFactory.Query(Relations + Where(filter, args) + " ORDER BY WORKSTATIONNO, MATERIALNO, CARGOTYPELEVEL", args.ToArray());
        }

        /// <summary>Rows name workstation, warehouse, line, part, plant and cargo type by code; a cargo type already on the relation is updated.</summary>
        public DataResult<ImportMessage> MatstorageBinstationBLL_GetImportData(List<MatStorageBinStation> rows)
        {
            // A null line matches an empty stored line, and an empty plant matches any plant.
            // LIMIT 1 picks one relation if several fit.
            Func<MatStorageBinStation, string> mwid = m => DataFactory.Scalar("SELECT mw.MWID FROM MaterialWorkStation mw JOIN WorkStation w ON w.WORKSTATID = mw.WORKSTATID WHERE w.WORKSTATIONNO = @p0 AND w.CORPCODE = @p1 AND COALESCE(w.LINENO, '') = @p2 AND mw.MATERIALNO = @p3 AND (COALESCE(mw.WERKSNO, '') = @p4 OR @p4 = '') LIMIT 1",
                m.WORKSTATIONNO, m.CORPCODE, m.LINENO ?? "", m.MATERIALNO, m.WERKSNO ?? "") as string;
            return StorageDict.Import(rows, m =>
            {
                // Validation only; the relation is looked up again when the row is applied.
                if (mwid(m) == null) return "工位零件关系不存在";
                if (EntityStore<CargoType>.Get("CARGOTYPECODE", m.CARGOTYPECODE ?? "") == null) return "货位类型不存在：" + m.CARGOTYPECODE;
                return null;
            }, m =>
            {
                string id = mwid(m);
                // Loads the relation's current cargo rows, which MatstorageBinstationBLL_Get
                // returns sorted by priority.
                List<MatStorageBinStation> lines = MatstorageBinstationBLL_Get(new WorkStation() { MWID = id }).MaterialMatstorageBinstation;
                bool added = !lines.Any(x => x.CARGOTYPECODE == m.CARGOTYPECODE);
                // For example, with stored types A and B and an import row for B, B is dropped and
                // the import row added. Both are then rewritten with new MSIDs.
                lines.RemoveAll(x => x.CARGOTYPECODE == m.CARGOTYPECODE);
                lines.Add(m);
                MatstorageBinstationBLL_Insert(lines, new MatStorageBinStation() { MWID = id });
                // True when the cargo type was new to the relation, false when it replaced an
                // existing one.
                return added;
            });
        }
    }
}
