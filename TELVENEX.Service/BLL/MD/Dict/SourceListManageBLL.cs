/*
 * Mirrors the source list from SAP and links its lines to the local parts. AllSynData upserts one
 * line per part number and ZEORD from SapSourceList.Read. SingleSynData adds the selected line's
 * part to the Material table when it is missing and then points the line at it.
 * GetSourceListForWeb pages the lines with optional valid-from and valid-to ranges, and reports
 * any exception in Ex instead of throwing it.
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
    /// <summary>Source list (货源清单, table SourceList), copied from SAP R/3's EORD; a line's part can be put into the part table (Material).</summary>
    public class SourceListManageBLL
    {
        public DataResult<DataPage> GetSourceListForWeb(SourceList filter, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                List<object> args = new List<object>();
                // Range appends a condition and its values to the shared args list; both calls use
                // the same list, which then goes to Page.
                string extra = PartMasterHelper.Range("", args, "VDATU", filter.VDATUBEGIN, filter.VDATUEND);
                extra = PartMasterHelper.Range(extra, args, "BDATU", filter.BDATUBEGIN, filter.BDATUEND);
                result.Result = PartMasterHelper.Each<SourceList>(EntityStore<SourceList>.Page(filter, page, "MATERIALNO, ZEORD", extra, args.ToArray()),
                    l => l.UPDATEDATETXT = l.UPDATEDATE == DateTime.MinValue ? "" : l.UPDATEDATE.ToString("yyyy-MM-dd"));
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result.Ex = ex;
            }
            return result;
        }

        /// <summary>Puts the selected line's part into the part table when it is not there, and links the line to it.</summary>
        public DataResult<int> SingleSynData(string selectKey)
        {
            // Only the first selected key that still names a line is used.
            SourceList line = PartMasterHelper.Keys(selectKey).Select(k => EntityStore<SourceList>.Get("SOURCELISTID", k)).FirstOrDefault(x => x != null);
            if (line == null) return PartMasterHelper.Synced(0, "请选择要同步的货源清单", false);
            if (string.IsNullOrEmpty(line.MATERIALNO)) return PartMasterHelper.Synced(0, "该货源清单没有零件号", false);
            // Convert.ToString gives an empty string for a null or DBNull scalar, so an empty id
            // means the part is not in the Material table; if several parts share the number, the
            // first one returned is used.
            string materialId = Convert.ToString(DataFactory.Scalar("SELECT MATERIALID FROM Material WHERE MATERIALNO = @p0 LIMIT 1", line.MATERIALNO));
            bool isNew = materialId == "";
            if (isNew)
            {
                materialId = Guid.NewGuid().ToString();
                // The new part gets only its number, name, creator and a delete flag of '0'.
                DataFactory.Execute("INSERT INTO Material (MATERIALID, MATERIALNO, MATERIALNAME, CREATEUSER, CREATEDATE, FLGDEL) VALUES (@p0, @p1, @p2, @p3, @p4, '0')",
                    materialId, line.MATERIALNO, line.MATERIALNAME, PartMasterHelper.User(), DateTime.Now);
            }
            // The line is linked whether the part was just created or already existed.
            DataFactory.Execute("UPDATE SourceList SET MATERIALID = @p0, UPDATEUSER = @p1, UPDATEDATE = @p2 WHERE SOURCELISTID = @p3", materialId, PartMasterHelper.User(), DateTime.Now, line.SOURCELISTID);
            // The count is 1 only when a part was added; simply linking an existing part counts as
            // 0.
            return PartMasterHelper.Synced(isNew ? 1 : 0, isNew ? "零件" + line.MATERIALNO + "已新增到物料表" : "零件" + line.MATERIALNO + "已在物料表中，已关联");
        }

        /// <summary>Copies every SAP source list line (by part and line number ZEORD).</summary>
        public DataResult<int> AllSynData()
        {
            DataTable sap = SapSourceList.Read();
            string user = PartMasterHelper.User();
            foreach (DataRow r in sap.Rows)
            {
                // SAP's MATNR is matched against MATERIALNO; together with ZEORD it identifies a
                // line.
                SourceList s = EntityStore<SourceList>.ToList(DataFactory.Query("SELECT * FROM SourceList WHERE MATERIALNO = @p0 AND ZEORD = @p1", r["MATNR"], r["ZEORD"])).FirstOrDefault();
                bool isNew = s == null;
                if (isNew) s = new SourceList() { SOURCELISTID = Guid.NewGuid().ToString(), MATERIALNO = r["MATNR"].ToString(), ZEORD = r["ZEORD"].ToString(), CREATEUSER = user, CREATEUSERNAME = user, CREATEDATE = DateTime.Now, FLGDEL = "0" };
                // MATERIALID becomes empty when the part is not yet in the Material table.
                s.MATERIALID = Convert.ToString(DataFactory.Scalar("SELECT MATERIALID FROM Material WHERE MATERIALNO = @p0 LIMIT 1", s.MATERIALNO));
                s.MATERIALNAME = r["MAKTX"] as string;
                // A missing SAP date is stored as DateTime.MinValue rather than null.
                s.VDATU = r["VDATU"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["VDATU"]);
                s.BDATU = r["BDATU"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["BDATU"]);
                s.LIFNR = r["LIFNR"] as string;
                s.EBELN = r["EBELN"] as string;
                s.EBELP = r["EBELP"] as string;
                s.UPDATEUSER = s.UPDATEUSERNAME = user;
                s.UPDATEDATE = DateTime.Now;
                if (isNew) EntityStore<SourceList>.Insert(s); else EntityStore<SourceList>.Update(s, "SOURCELISTID");
            }
            // The count covers every SAP row read, inserts and updates alike.
            return PartMasterHelper.Synced(sap.Rows.Count, "同步完成，共同步" + sap.Rows.Count + "条货源清单");
        }
    }
}
