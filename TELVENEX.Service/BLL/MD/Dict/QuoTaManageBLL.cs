/*
 * Keeps the local quota table in step with JDE and pages it for display. GetQuoTaList turns the
 * valid-from and valid-to date ranges into extra query conditions and formats each row's update
 * date. Both sync methods read rows through JdeQuota and hand the table to Save, which inserts or
 * updates one quota per part, plant, supplier and position and reports how many JDE rows it
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Jde;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Purchase quotas (配额, table QuoTa) per part, plant and supplier, copied from JDE.</summary>
    public class QuoTaManageBLL
    {
        public DataPage GetQuoTaList(QuoTa filter, DataPage page)
        {
            List<object> args = new List<object>();
            // Each Range call appends a condition for its column to the extra SQL and its values
            // to args, so the same args list has to pass through both calls and then on to Page.
            string extra = PartMasterHelper.Range("", args, "VDATU", filter.VDATUBEGIN, filter.VDATUEND);
            extra = PartMasterHelper.Range(extra, args, "BDATU", filter.BDATUBEGIN, filter.BDATUEND);
            // The two ranges carry the date filter, so the single-date fields are cleared before
            // the filter reaches Page.
            filter.VDATU = filter.BDATU = null;
            // A never-set update date (DateTime.MinValue) is shown as a blank text rather than as
            // 0001-01-01.
            return PartMasterHelper.Each<QuoTa>(EntityStore<QuoTa>.Page(filter, page, "MATERIALNO, WERKSNO, QUPOS", extra, args.ToArray()),
                q => q.UPDATEDATETXT = q.UPDATEDATE == DateTime.MinValue ? "" : q.UPDATEDATE.ToString("yyyy-MM-dd"));
        }

        /// <summary>Copies every JDE quota line into the quotas.</summary>
        public DataResult<int> AllDateSynByJDE()
        {
            int n = Save(JdeQuota.Read());
            return PartMasterHelper.Synced(n, "同步完成，共同步" + n + "条配额");
        }

        /// <summary>Refreshes from JDE the quota lines of the selected quota's part and plant.</summary>
        public DataResult<int> SingleSynDateByJDE(string selectKey)
        {
            // Only the first selected key that still names a quota is used; any further keys are
            // ignored.
            QuoTa q = PartMasterHelper.Keys(selectKey).Select(k => EntityStore<QuoTa>.Get("QUOTAID", k)).FirstOrDefault(x => x != null);
            if (q == null) return PartMasterHelper.Synced(0, "请选择要同步的配额", false);
            // A null part or plant is sent to JDE as an empty string.
            DataTable dt = JdeQuota.Read(q.MATERIALNO ?? "", q.WERKSNO ?? "");
            if (dt.Rows.Count == 0) return PartMasterHelper.Synced(0, "JDE中没有零件" + q.MATERIALNO + "的配额", false);
            int n = Save(dt);
            return PartMasterHelper.Synced(n, "同步完成，共同步" + n + "条配额");
        }

        /// <summary>Inserts or updates the quota of each JDE line (by part, plant, supplier and position).</summary>
        private static int Save(DataTable jde)
        {
            string user = PartMasterHelper.User();
            foreach (DataRow r in jde.Rows)
            {
                // The four columns together identify a quota; if several rows match, only the
                // first one is updated.
                QuoTa q = EntityStore<QuoTa>.ToList(DataFactory.Query("SELECT * FROM QuoTa WHERE MATERIALNO = @p0 AND WERKSNO = @p1 AND LIFNR = @p2 AND QUPOS = @p3", r["MATERIALNO"], r["WERKSNO"], r["LIFNR"], r["QUPOS"])).FirstOrDefault();
                bool isNew = q == null;
                if (isNew) q = new QuoTa() { QUOTAID = Guid.NewGuid().ToString(), MATERIALNO = r["MATERIALNO"].ToString(), WERKSNO = r["WERKSNO"].ToString(), LIFNR = r["LIFNR"].ToString(), QUPOS = Convert.ToInt32(r["QUPOS"]), CREATEUSER = user, CREATEUSERNAME = user, CREATEDATE = DateTime.Now };
                // Convert.ToString turns a null or DBNull scalar into an empty string, so
                // MATERIALID is empty when the part is not in the Material table.
                q.MATERIALID = Convert.ToString(DataFactory.Scalar("SELECT MATERIALID FROM Material WHERE MATERIALNO = @p0 LIMIT 1", q.MATERIALNO));
                q.MATERIALNAME = r["MATERIALNAME"] as string;
                // Validity dates are stored as yyyy-MM-dd text; a missing JDE date becomes null.
                q.VDATU = r["VDATU"] == DBNull.Value ? null : Convert.ToDateTime(r["VDATU"]).ToString("yyyy-MM-dd");
                q.BDATU = r["BDATU"] == DBNull.Value ? null : Convert.ToDateTime(r["BDATU"]).ToString("yyyy-MM-dd");
                q.QUOTE = Convert.ToInt32(r["QUOTE"]);
                q.MENGE = Convert.ToInt32(r["MENGE"]);
                q.UPDATEUSER = q.UPDATEUSERNAME = user;
                q.UPDATEDATE = DateTime.Now;
                if (isNew) EntityStore<QuoTa>.Insert(q); else EntityStore<QuoTa>.Update(q, "QUOTAID");
            }
            // The count covers every JDE row processed, inserts and updates alike.
            return jde.Rows.Count;
        }
    }
}
