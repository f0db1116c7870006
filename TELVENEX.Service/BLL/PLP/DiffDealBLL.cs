/*
 * Lists, exports, re-posts and deletes the failed postings in CWDiffDeal. Each public method fixes
 * DIFFKIND to "L" or "C" and calls one of four private helpers. Page and Export share Where, so
 * the list and the export apply the same filters and show only rows whose ISOK is not '1'. Process
 * posts each selected open row again through SapDiffPosting.Post and writes the outcome back to
 * it. A success sets ISOK to '1', which removes the row from later lists and from further
 * processing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.PLP.Entity;
using TELVENEX.Stubs.Sap;

namespace TELVENEX.PLP.BLL
{
    /// <summary>
    /// Posting differences (table CWDiffDeal): postings to SAP R/3 (DIFFKIND "L") and to the finance
    /// interface (DIFFKIND "C") that failed. Re-processing posts them again to SAP; a posted one is
    /// marked ISOK "1" and leaves the list.
    /// </summary>
    public class DiffDealBLL
    {
        private static string Where(string kind, CWDiffDeal f, List<object> args)
        {
            // @p0 is the kind. Later placeholders are numbered by args.Count, so each one matches
            // its position in the list; for example, with MATERIALNO and CORPCODE given they are
            // @p1 "%x%" and @p2 "%y%".
            string where = " WHERE t.DIFFKIND = @p0 AND COALESCE(t.ISOK,'0') <> '1'";
            args.Add(kind);
            foreach (KeyValuePair<string, string> c in new Dictionary<string, string> { { "MATHU", f.MATHU }, { "MATERIALNO", f.MATERIALNO }, { "PNUMBER", f.PNUMBER }, { "CORPCODE", f.CORPCODE } })
                if (!string.IsNullOrEmpty(c.Value)) { where += " AND t." + c.Key + " LIKE @p" + args.Count; args.Add("%" + c.Value + "%"); }
            if (!string.IsNullOrEmpty(f.OPERATETYPE)) { where += " AND t.OPERATETYPE = @p" + args.Count; args.Add(f.OPERATETYPE); }
            // DateTime.Parse throws on bad text; Page catches that into Ex, while Export lets it
            // propagate.
            if (!string.IsNullOrEmpty(f.STARTTIME)) { where += " AND t.OPERATESAPTIME >= @p" + args.Count; args.Add(DateTime.Parse(f.STARTTIME)); }
            if (!string.IsNullOrEmpty(f.ENDTIME)) { where += " AND t.OPERATESAPTIME <= @p" + args.Count; args.Add(DateTime.Parse(f.ENDTIME)); }
            return where;
        }

        private static DataResult<DataPage> Page(string kind, CWDiffDeal f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                List<object> args = new List<object>();
                // OPERATESAPID breaks ties between equal times, which keeps the page order stable.
                r.Result = DataFactory.QueryPage(page, "SELECT t.* FROM CWDiffDeal t" + Where(kind, f, args), "t.OPERATESAPTIME DESC, t.OPERATESAPID", args.ToArray());
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        private static DataTable Export(string kind, CWDiffDeal f)
        {
            List<object> args = new List<object>();
            return DataFactory.Query("SELECT t.* FROM CWDiffDeal t" + Where(kind, f, args) + " ORDER BY t.OPERATESAPTIME DESC, t.OPERATESAPID", args.ToArray());
        }

        private static DataResult<int> Process(string kind, List<string> ids)
        {
            DataResult<int> r = new DataResult<int>();
            List<string> failed = new List<string>();
            foreach (string id in ids.Where(x => !string.IsNullOrEmpty(x)))
            {
                // The kind and open-state checks mean that an id of the other kind, or one already
                // posted, is skipped.
                DataTable dt = DataFactory.Query("SELECT OPERATETYPE, MATHU, MATERIALNO, PNUMBER FROM CWDiffDeal WHERE OPERATESAPID = @p0 AND DIFFKIND = @p1 AND COALESCE(ISOK,'0') <> '1'", id, kind);
                if (dt.Rows.Count == 0) continue;
                DataRow d = dt.Rows[0];
                // A null message means the posting succeeded.
                string msg = SapDiffPosting.Post(kind, d["OPERATETYPE"].ToString(), d["MATHU"].ToString(), d["MATERIALNO"].ToString(), d["PNUMBER"].ToString());
                // COALESCE keeps the earlier SAPMSG when msg is null, so a posted row keeps its
                // last error text. The time is stored both as a date and as text.
                DataFactory.Execute("UPDATE CWDiffDeal SET ISOK = @p1, SAPMSG = COALESCE(@p2, SAPMSG), LASTOPERATESAPTIME = @p3, LASTTIMESTR = @p4, OPERATESAPUSER = @p5 WHERE OPERATESAPID = @p0",
                    id, msg == null ? "1" : "0", msg, DateTime.Now, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), RequestBLL.User());
                if (msg == null) r.Result++; else failed.Add(d["MATHU"] + " " + msg);
            }
            // Success needs at least one posting and no failure.
            r.IsSuccess = failed.Count == 0 && r.Result > 0;
            // The sum is taken before the comparison. When nothing was found, the message asks for
            // a selection; otherwise it gives the count posted and each failure as its MATHU and
            // message.
            r.Msg = r.Result + failed.Count == 0 ? "请选择要处理的差异" : "处理成功" + r.Result + "条" + (failed.Count > 0 ? "，失败" + failed.Count + "条：" + string.Join("；", failed) : "");
            return r;
        }

        private static DataResult<int> Delete(string kind, List<string> ids)
        {
            DataResult<int> r = new DataResult<int>();
            foreach (string id in ids.Where(x => !string.IsNullOrEmpty(x)))
                r.Result += DataFactory.Execute("DELETE FROM CWDiffDeal WHERE OPERATESAPID = @p0 AND DIFFKIND = @p1", id, kind);
            r.IsSuccess = r.Result > 0;
            r.Msg = r.IsSuccess ? "删除" + r.Result + "条" : "请选择要删除的差异";
            return r;
        }

        /// <summary>One page of the open SAP posting differences.</summary>
        public DataResult<DataPage> LocalDiffDeal_Get(CWDiffDeal f, DataPage page) { return Page("L", f, page); }
        /// <summary>One page of the open finance-interface differences.</summary>
        public DataResult<DataPage> CWDiffDeal_Get(CWDiffDeal f, DataPage page) { return Page("C", f, page); }
        /// <summary>Re-posts the SAP differences; Result = count posted.</summary>
        public DataResult<int> DiffDealProcess_Execute(List<string> ids) { return Process("L", ids); }
        /// <summary>Re-posts the finance differences; Result = count posted.</summary>
        public DataResult<int> CWDiffDealProcess_Execute(List<string> ids) { return Process("C", ids); }
        /// <summary>
        /// Result is the number of rows deleted, and IsSuccess needs at least one.
        /// </summary>
        public DataResult<int> LocalDiffDealDelete_Execute(List<string> ids) { return Delete("L", ids); }
        public DataResult<int> CWDiffDealDelete_Execute(List<string> ids) { return Delete("C", ids); }
        /// <summary>The open SAP differences matching f (OPERATESAPID, the selection, is filtered by the caller).</summary>
        public DataTable LocalDiffDealExcel_Get(CWDiffDeal f) { return Export("L", f); }
        public DataTable DiffDealExcel_Get(CWDiffDeal f) { return Export("C", f); }
    }
}
