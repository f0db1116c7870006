/*
 * Keeps CKDStock in line with SAP storage-location stock from SapWarehouse.ReadCkdStock, one row
 * per part, plant and storage location. Both sync paths pass SAP rows to Apply, which writes each
 * row and fills the part name from Material. The selected-rows path also deletes stored rows for
 * which SAP returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Sap;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>CKD part stock per storage location (table CKDStock), synced from the SAP storage-location stock.</summary>
    public class CKDStockBLL
    {
        public DataPage ckddict_GetList(CKDStock filter, DataPage page)
        {
            // Sorted by part, plant and storage location.
            return EntityStore<CKDStock>.Page(filter, page, "t.MATERIALNO, t.WERKSNO, t.LGORT");
        }

        /// <summary>Re-reads the selected rows (keys joined by ':') from SAP; a row SAP no longer has is removed.</summary>
        public DataResult<int> ckddict_SingleSynData(string ids)
        {
            DataResult<int> r = new DataResult<int>();
            // Keys are split on ':' and empty ones dropped, e.g. "a::b" gives a and b. Keys with
            // no stored row are also dropped.
            List<CKDStock> rows = (ids ?? "").Split(':').Where(k => k != "").Select(k => EntityStore<CKDStock>.Get("CKDSTOCKID", k)).Where(s => s != null).ToList();
            if (rows.Count == 0) { r.Msg = "请选择要同步的库存"; return r; }
            int removed = 0;
            foreach (CKDStock s in rows)
            {
                DataTable sap = SapWarehouse.ReadCkdStock(s.MATERIALNO, s.WERKSNO, s.LGORT);
                // Delete's count adds to removed, while Result sums Apply's counts for the other
                // rows.
                if (sap.Rows.Count == 0) removed += EntityStore<CKDStock>.Delete("CKDSTOCKID", new[] { s.CKDSTOCKID });
                else r.Result += Apply(sap);
            }
            r.IsSuccess = true;
            // The removal note is added only when at least one row was deleted.
            r.Msg = "同步成功" + r.Result + "条" + (removed > 0 ? "，SAP中已无的" + removed + "条已删除" : "");
            return r;
        }

        public DataResult<int> ckddict_AllSynData()
        {
            int n = Apply(SapWarehouse.ReadCkdStock(null, null, null));
            return new DataResult<int>() { IsSuccess = true, Result = n, Msg = "同步完成，共" + n + "条库存" };
        }

        private static int Apply(DataTable sap)
        {
            // There is no grouping: each SAP row is written on its own and counts once.
            foreach (DataRow d in sap.Rows)
            {
                string matnr = d["MATNR"].ToString(), werks = d["WERKS"].ToString(), lgort = d["LGORT"].ToString();
                CKDStock s = EntityStore<CKDStock>.ToList(DataFactory.Query("SELECT * FROM CKDStock WHERE MATERIALNO = @p0 AND WERKSNO = @p1 AND LGORT = @p2", matnr, werks, lgort)).FirstOrDefault();
                bool isNew = s == null;
                // CREATEDATE is set only on new rows.
                if (isNew) s = new CKDStock() { CKDSTOCKID = Guid.NewGuid().ToString(), MATERIALNO = matnr, WERKSNO = werks, LGORT = lgort, CREATEDATE = DateTime.Now };
                DataTable m = DataFactory.Query("SELECT MATERIALID, MATERIALNAME FROM Material WHERE MATERIALNO = @p0 ORDER BY WERKSNO = @p1 DESC", matnr, werks);
                if (m.Rows.Count > 0) { s.MATERIALID = m.Rows[0][0] as string; s.MATERIALNAME = m.Rows[0][1] as string; }
                // `as string` gives null when the SAP cell is not a string.
                s.CLABS = d["CLABS"] as string; s.MENGE = d["MENGE"] as string; s.UPDATEDATE = DateTime.Now;
                if (isNew) EntityStore<CKDStock>.Insert(s); else EntityStore<CKDStock>.Update(s, "CKDSTOCKID");
            }
            return sap.Rows.Count;
        }
    }
}
