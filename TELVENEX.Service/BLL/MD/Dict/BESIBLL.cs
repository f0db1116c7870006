/*
 * Keeps BESIInfo in line with SAP quota data read through SapWarehouse.ReadQuota. Both sync entry
 * points hand the SAP rows to Apply, which groups them per part and plant and writes one BESIInfo
 * row per group. That row carries the part name from Material and the fields of quota items
 * (ZEILE) 1 and 2. The single-row sync narrows the SAP read to the selected row's part and plant,
 * and removes the row when SAP returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Query;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Sap;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>The BESI source list (table BESIInfo), synced from the SAP quota arrangement: per part and plant, quota items 1 and 2.</summary>
    public class BESIBLL
    {
        public DataResult<DataPage> GetBESIList(BESIInfo filter, DataPage page)
        {
            // Pages are sorted by part number, then plant.
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<BESIInfo>.Page(filter, page, "t.MATERIALNO, t.WERKSNO") };
        }

        /// <summary>Re-reads the selected row's part and plant from SAP; a part SAP no longer has is removed.</summary>
        public DataResult<int> SynBESIData(string key)
        {
            DataResult<int> r = new DataResult<int>();
            // An empty key and an unknown key both end in the select-a-row message, with IsSuccess
            // left false.
            BESIInfo row = string.IsNullOrEmpty(key) ? null : EntityStore<BESIInfo>.Get("BESIID", key);
            if (row == null) { r.Msg = "请选择要同步的货源"; return r; }
            DataTable sap = SapWarehouse.ReadQuota(row.MATERIALNO, row.WERKSNO);
            if (sap.Rows.Count == 0)
            {
                // Only the selected row is deleted, and IsSuccess stays false.
                EntityStore<BESIInfo>.Delete("BESIID", new[] { key });
                r.Msg = "SAP中已无零件" + row.MATERIALNO + "的货源，已删除";
                return r;
            }
            r.Result = Apply(sap);
            r.IsSuccess = true;
            r.Msg = "同步成功：" + row.MATERIALNO;
            return r;
        }

        public DataResult<int> SynAllBESIData()
        {
            // No part or plant is passed; BESIInfo rows that SAP lacks are not removed on this
            // path.
            DataTable sap = SapWarehouse.ReadQuota(null, null);
            int n = Apply(sap);
            return new DataResult<int>() { IsSuccess = true, Result = n, Msg = "同步完成，共" + n + "条货源" };
        }

        /// <summary>Writes each part/plant of the SAP rows as one BESIInfo row (insert or update); the count written.</summary>
        private static int Apply(DataTable sap)
        {
            int n = 0;
            foreach (IGrouping<string, DataRow> g in sap.Rows.Cast<DataRow>().GroupBy(d => d["MATNR"] + "\u0001" + d["WERKS"]))
            {
                DataRow first = g.First();
                string matnr = first["MATNR"].ToString(), werks = first["WERKS"].ToString();
                // An existing row for the part and plant is reused (the first if several);
                // otherwise a new key is made.
                BESIInfo b = EntityStore<BESIInfo>.ToList(DataFactory.Query("SELECT * FROM BESIInfo WHERE MATERIALNO = @p0 AND WERKSNO = @p1", matnr, werks)).FirstOrDefault();
                bool isNew = b == null;
                if (isNew) b = new BESIInfo() { BESIID = Guid.NewGuid().ToString(), MATERIALNO = matnr, WERKSNO = werks };
                // ORDER BY WERKSNO = @p1 DESC puts a Material row of the same plant first and
                // falls back to the part in another plant.
                DataTable m = DataFactory.Query("SELECT MATERIALID, MATERIALNAME FROM Material WHERE MATERIALNO = @p0 ORDER BY WERKSNO = @p1 DESC", matnr, werks);
                // With no Material row, the stored ID and name stay as they were.
                if (m.Rows.Count > 0) { b.MATERIALID = m.Rows[0][0] as string; b.MATERIALNAME = m.Rows[0][1] as string; }
                // Quota items other than 1 and 2 are ignored. A missing item sets its four fields
                // to null through Text.
                DataRow q1 = g.FirstOrDefault(d => Convert.ToInt32(d["ZEILE"]) == 1), q2 = g.FirstOrDefault(d => Convert.ToInt32(d["ZEILE"]) == 2);
                b.VDATU1 = Text(q1, "VDATU"); b.BDATU1 = Text(q1, "BDATU"); b.QUOTE1 = Text(q1, "QUOTE"); b.MENGE1 = Text(q1, "MENGE");
                b.VDATU2 = Text(q2, "VDATU"); b.BDATU2 = Text(q2, "BDATU"); b.QUOTE2 = Text(q2, "QUOTE"); b.MENGE2 = Text(q2, "MENGE");
                if (isNew) EntityStore<BESIInfo>.Insert(b); else EntityStore<BESIInfo>.Update(b, "BESIID");
                // n counts part/plant groups, not SAP rows.
                n++;
            }
            return n;
        }

        /// <summary>
        /// Gives null for a missing row or a DBNull cell, and the cell's text otherwise.
        /// </summary>
        private static string Text(DataRow r, string c) { return r == null || r[c] == DBNull.Value ? null : r[c].ToString(); }
    }
}
