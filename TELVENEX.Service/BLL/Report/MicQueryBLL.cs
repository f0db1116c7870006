/*
 * Serves the dynamic-info grid and its movement detail, both built from Stock. The list derives
 * DYNAMICSTATUS for each item in SQL, and Where turns a requested status into a condition on the
 * same flags. The detail merges three movement sources into one view and filters it by the item's
 * keys and a date range. The detail list method maps the export's DataTable to objects, so list
 * and export return the same rows.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 动态信息查询: the stock items (Stock) with their part, sort, warehouse, plant, route and bin;
    /// DYNAMICSTATUS 3 = in stock (INOROUT "1"), 4 = issued (INOROUT "2"), 8 = relocated (a
    /// StoragDynamic record). The detail is one item's movements: stock-in, relocation, issue.
    /// </summary>
    public class MicQueryBLL
    {
        /// <summary>
        /// The CASE sets the status priority: an issued item shows 4 even if it was relocated, a
        /// relocated item still in stock shows 8, and anything else shows 3.
        /// </summary>
        private const string Select = "SELECT t.STOCKINFOID, t.MATHU, t.MATERIALNO, t.MATERIALID, m.MATERIALNAME, m.MATSORTNO, m.SORTNAME, t.CORPCODE, t.CORPID, c.CORPNAME,"
            + " t.WERKSNO, t.WERKSID, f.WerksName AS WERKSNAME, t.LINENO, t.LINEID, l.LINENAME, t.BINNO, t.BINID, t.MATCOUNT,"
            + " CASE WHEN t.INOROUT = '2' THEN '4' WHEN EXISTS (SELECT 1 FROM StoragDynamic d WHERE d.STOCKINFOID = t.STOCKINFOID) THEN '8' ELSE '3' END AS DYNAMICSTATUS"
            + " FROM Stock t LEFT JOIN Material m ON m.MATERIALID = t.MATERIALID LEFT JOIN Corp c ON c.CORPID = t.CORPID LEFT JOIN Factory f ON f.WerksId = t.WERKSID LEFT JOIN Line l ON l.LINEID = t.LINEID";

        private static ReportWhere Where(MicQueryInfo c)
        {
            ReportWhere w = new ReportWhere().Like("t.MATHU", c.MATHU).Eq("t.MATERIALID", c.MATERIALID).Like("t.MATERIALNO", c.MATERIALNO).Eq("t.CORPID", c.CORPID).Like("t.CORPCODE", c.CORPCODE)
                .Eq("t.WERKSID", c.WERKSID).Like("t.WERKSNO", c.WERKSNO).Eq("t.LINEID", c.LINEID).Like("t.LINENO", c.LINENO).Eq("t.BINID", c.BINID).Like("t.BINNO", c.BINNO)
                .Eq("t.STOCKINFOID", c.STOCKINFOID).From("t.CREATETIME", c.CREATEDATEBEGIN).To("t.CREATETIME", c.CREATEDATEEND);
            // A NULL INOROUT counts as not issued, the same way the CASE treats every value other
            // than '2'. Any other non-empty status adds 1=0, which returns no rows, while an empty
            // status adds no status condition at all.
            if (c.DYNAMICSTATUS == "3") w.And("(t.INOROUT IS NULL OR t.INOROUT <> '2')");
            else if (c.DYNAMICSTATUS == "4") w.And("t.INOROUT = '2'");
            else if (c.DYNAMICSTATUS == "8") w.And("EXISTS (SELECT 1 FROM StoragDynamic d WHERE d.STOCKINFOID = t.STOCKINFOID)");
            else if (!string.IsNullOrEmpty(c.DYNAMICSTATUS)) w.And("1=0");
            return w;
        }

        public DataResult<DataPage> RP_MIC_QUERY_LIST(MicQueryInfo condition, DataPage page)
        {
            // Newest stock-ins come first, with STOCKINFOID keeping a fixed order across pages.
            return ReportWhere.Result(() => Where(condition).Page(page, Select, "t.CREATETIME DESC, t.STOCKINFOID"));
        }

        public DataTable RP_MIC_QUERY_EXPORT(MicQueryInfo condition)
        {
            return Where(condition).All(Select, "t.CREATETIME DESC, t.STOCKINFOID");
        }

        // The movements of the stock items matching the detail's keys, within indate..enddate.
        private const string Moves = "SELECT * FROM ("
            + "SELECT t.STOCKINFOID, t.MATHU, t.MATERIALID, t.MATERIALNO, t.MATCOUNT, t.BATCH, '入库' AS DYNAMICSTATUS, t.CREATEUSER AS CREATEUSERNO, t.CREATETIME AS MOVEDATE, t.CORPID, t.WERKSID, t.LINEID, t.BINID FROM Stock t WHERE t.CREATETIME IS NOT NULL"
            + " UNION ALL SELECT t.STOCKINFOID, t.MATHU, t.MATERIALID, t.MATERIALNO, t.MATCOUNT, t.BATCH, '移库', d.UPDATEUSER, d.CREATEDATE, t.CORPID, t.WERKSID, t.LINEID, t.BINID FROM Stock t JOIN StoragDynamic d ON d.STOCKINFOID = t.STOCKINFOID"
            + " UNION ALL SELECT t.STOCKINFOID, t.MATHU, t.MATERIALID, t.MATERIALNO, t.MATCOUNT, t.BATCH, '出库', t.OUTSTORAGEBINUSER, t.OUTSTORAGEBINDATE, t.CORPID, t.WERKSID, t.LINEID, t.BINID FROM Stock t WHERE t.OUTSTORAGEBINDATE IS NOT NULL"
            + ") v";

        /// <summary>
        /// Filters the merged view: each key goes through Eq, and indate..enddate bounds the
        /// movement time. A relocation or issue outside that range is therefore dropped even when
        /// the item's stock-in falls inside it. An item yields one stock-in row when CREATETIME is
        /// set, one row per StoragDynamic record, and one issue row when OUTSTORAGEBINDATE is set.
        /// </summary>
        private static ReportWhere DetailWhere(MicQueryDetailInfo c)
        {
            return new ReportWhere().Eq("v.STOCKINFOID", c.STOCKINFOID).Eq("v.MATHU", c.MATHU).Eq("v.MATERIALID", c.MATERIALID).Eq("v.WERKSID", c.WERKSID).Eq("v.LINEID", c.LINEID)
                .Eq("v.BINID", c.BINID).Eq("v.CORPID", c.CORPID).From("v.MOVEDATE", c.indate).To("v.MOVEDATE", c.enddate);
        }

        /// <summary>
        /// Selects the display columns from the merged view and formats MOVEDATE as text.
        /// Relocation rows take their user from UPDATEUSER and their time from the StoragDynamic
        /// CREATEDATE.
        /// </summary>
        private static string DetailSelect = "SELECT v.STOCKINFOID, v.MATHU, v.MATERIALID, v.MATERIALNO, v.MATCOUNT, v.BATCH, v.DYNAMICSTATUS, v.CREATEUSERNO, DATE_FORMAT(v.MOVEDATE, '%Y-%m-%d %H:%i:%s') AS CREATEDATE FROM (" + Moves + ") v";

        public List<MicQueryDetailInfo> RP_MIC_QUERYDETAIL_LIST(MicQueryDetailInfo condition)
        {
            // Maps the export's table to objects, so the detail list and the detail export always
            // agree.
            return EntityStore<MicQueryDetailInfo>.ToList(RP_MIC_QUERYDETAIL_EXPORT(condition));
        }

        public DataTable RP_MIC_QUERYDETAIL_EXPORT(MicQueryDetailInfo condition)
        {
            // Rows are ordered by the raw MOVEDATE, so the movements read in time order. Movements
            // with equal times have no set order among themselves.
            return DetailWhere(condition).All(DetailSelect, "v.MOVEDATE");
        }
    }
}
