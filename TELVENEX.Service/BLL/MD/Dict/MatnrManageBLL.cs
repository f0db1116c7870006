/*
 * Keeps the part master table in line with part data read from SAP, either all of it or only the
 * parts the user selected. Both sync entry points hand a SAP DataTable to Save, which finds each
 * row's part master row by part and plant, then updates it or inserts a new one. The number
 * returned is the count of SAP rows written, and it is also put into the message shown on the list
 * page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Sap;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Part master (物料主档, table MatnrInfo), copied from SAP R/3 per part and plant.</summary>
    public class MatnrManageBLL
    {
        public DataPage GetMatList(MatnrInfo filter, DataPage page)
        {
            // Sorted by part number, then plant, so the rows of one part stay together.
            return EntityStore<MatnrInfo>.Page(filter, page, "MATNR, WERKS");
        }

        /// <summary>Copies every SAP part into the part master.</summary>
        public DataResult<int> SynMatnrAll()
        {
            int n = Save(SapMatnr.Read());
            return PartMasterHelper.Synced(n, "同步完成，共同步" + n + "条物料");
        }

        /// <summary>Refreshes the selected parts (MATNRIDs) from SAP.</summary>
        public DataResult<int> SynMatnrSingle(string selectKey)
        {
            List<string> keys = PartMasterHelper.Keys(selectKey);
            // An empty or blank selection touches nothing and reports failure.
            if (keys.Count == 0) return PartMasterHelper.Synced(0, "请选择要同步的物料", false);
            int n = 0;
            List<string> missing = new List<string>();
            foreach (string key in keys)
            {
                MatnrInfo info = EntityStore<MatnrInfo>.Get("MATNRID", key);
                // An id with no stored row is skipped without being reported, unlike a part that
                // is missing in SAP.
                if (info == null) continue;
                DataTable dt = SapMatnr.Read(info.MATNR ?? "", info.WERKS ?? "");
                // For example, with A and B selected and B absent in SAP, A is still saved, n
                // counts A's rows, the message names B, and IsSuccess is false.
                if (dt.Rows.Count == 0) missing.Add(info.MATNR);
                n += Save(dt);
            }
            if (missing.Count > 0) return PartMasterHelper.Synced(n, "SAP中不存在物料：" + string.Join(",", missing), false);
            return PartMasterHelper.Synced(n, "同步完成，共同步" + n + "条物料");
        }

        /// <summary>Inserts or updates the part master row of each SAP row (by MATNR and WERKS).</summary>
        private static int Save(DataTable sap)
        {
            foreach (DataRow r in sap.Rows)
            {
                // Matches on the pair (MATNR, WERKS), not on MATNRID, so a SAP row always lands on
                // the row of its part and plant.
                MatnrInfo info = EntityStore<MatnrInfo>.ToList(DataFactory.Query("SELECT * FROM MatnrInfo WHERE MATNR = @p0 AND WERKS = @p1", r["MATNR"], r["WERKS"])).FirstOrDefault();
                bool isNew = info == null;
                // A new row gets a fresh GUID; an existing row keeps its MATNRID, which list
                // selections refer to.
                if (isNew) info = new MatnrInfo() { MATNRID = Guid.NewGuid().ToString(), MATNR = r["MATNR"].ToString(), WERKS = r["WERKS"].ToString() };
                // `as string` turns a DBNull SAP value into null.
                info.MATSORT = r["MATKL"] as string;
                info.MAKTX = r["MAKTX"] as string;
                // CREATEDATE is overwritten on every sync, so it holds the last sync time.
                info.CREATEDATE = DateTime.Now;
                if (isNew) EntityStore<MatnrInfo>.Insert(info); else EntityStore<MatnrInfo>.Update(info, "MATNRID");
            }
            // Inserted and updated rows both count.
            return sap.Rows.Count;
        }
    }
}
