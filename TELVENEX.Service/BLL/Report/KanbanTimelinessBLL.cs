/*
 * Works out kanban arrival timeliness in one SQL statement. An inner query joins each live request
 * (MATHU set, not deleted) to its part's CONSUMETIME, its first status-3 StoragDynamic record and
 * its placement. The outer query adds OverTime on top. Filter refers to these result columns as
 * t.…, so it can filter on derived values such as OverTime and REQUESTSTAMP.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 看板到货及时性: per kanban request, the expected arrival (request time + the part's CONSUMETIME minutes) against its
    /// stock-in (StoragDynamic status 3); OverTime = minutes late (until now while not arrived), 0 when on time.
    /// Only the current database exists here, so SelectDatabases does not change the source.
    /// </summary>
    public class KanbanTimelinessBLL
    {
        /// <summary>
        /// OverTime is the minutes from the expected time YJSTAMP to the stock-in, or to NOW()
        /// while none exists, floored at 0 by GREATEST. For example, a request at 08:00 with
        /// CONSUMETIME 90 is expected at 09:30; stocked in at 10:10 it gives 40, stocked in at
        /// 09:00 it gives 0. A missing CONSUMETIME counts as 0 minutes. MIN(CREATEDATE) per MATHU
        /// keeps one stock-in per request when several status-3 records exist.
        /// </summary>
        private const string Select = "SELECT x.*, GREATEST(0, TIMESTAMPDIFF(MINUTE, x.YJSTAMP, COALESCE(x.INSTAMP, NOW()))) OverTime FROM ("
            + "SELECT r.MATHU RequestHU, r.MATERIALID, r.MATERIALNO, r.MATERIALNAME, r.REQUESTDATE REQUESTSTAMP, DATE_FORMAT(r.REQUESTDATE, '%Y-%m-%d %H:%i:%s') RequestTime,"
            + " r.CORPID, r.CORPNAME, r.CORPCODE, r.WERKSID, r.WERKSNO, r.WERKSNAME, r.LIFNR_MAKE Supplier, r.CARRIER ChunYun,"
            + " COALESCE(r.strRequestUser, r.REQUESTUSER) RequestUser, CAST(r.MATCOUNT AS CHAR) RequestNumber, CAST(COALESCE(m.CONSUMETIME, 0) AS CHAR) ConsumeTime,"
            + " r.REQUESTDATE + INTERVAL COALESCE(m.CONSUMETIME, 0) MINUTE YJSTAMP, DATE_FORMAT(r.REQUESTDATE + INTERVAL COALESCE(m.CONSUMETIME, 0) MINUTE, '%Y-%m-%d %H:%i:%s') YJTIME,"
            + " i.CREATEDATE INSTAMP, DATE_FORMAT(i.CREATEDATE, '%Y-%m-%d %H:%i:%s') STOCKINDATE, p.PLACEDISID, r.PLACEDISNO, p.DESCRIBE_SITE"
            + " FROM RequestMaterial r LEFT JOIN Material m ON m.MATERIALID = r.MATERIALID"
            + " LEFT JOIN (SELECT MATHU, MIN(CREATEDATE) CREATEDATE FROM StoragDynamic WHERE DYNAMICSTATUS = '3' GROUP BY MATHU) i ON i.MATHU = r.MATHU"
            + " LEFT JOIN Placedis p ON p.PLACEDISNO = r.PLACEDISNO AND (p.WERKSID = r.WERKSID OR r.WERKSID IS NULL)"
            + " WHERE r.MATHU IS NOT NULL AND r.DELREQUESTDATE IS NULL) x";

        private static StockReportFilter Filter(ReportKanbanTimelinessInfo c)
        {
            // The request-time range works on REQUESTSTAMP, the raw datetime, not on the
            // RequestTime text.
            StockReportFilter f = new StockReportFilter().From("t.REQUESTSTAMP", c.RequestTimeBegin).To("t.REQUESTSTAMP", c.RequestTimeEnd)
                .Fields(c, "MATERIALID", "CORPID", "WERKSID", "PLACEDISID", "RequestHU", "Supplier", "ChunYun", "RequestUser");
            // Each code is searched by Like only when its id is empty, so a chosen id is not
            // narrowed further by a code text that might differ from it.
            if (string.IsNullOrEmpty(c.MATERIALID)) f.Like("t.MATERIALNO", c.MATERIALNO);
            if (string.IsNullOrEmpty(c.CORPID)) f.Like("t.CORPCODE", c.CORPCODE);
            if (string.IsNullOrEmpty(c.WERKSID)) f.Like("t.WERKSNO", c.WERKSNO);
            if (string.IsNullOrEmpty(c.PLACEDISID)) f.Like("t.PLACEDISNO", c.PLACEDISNO);
            // IsOverTime '1' keeps late kanbans and '2' keeps on-time ones; any other value adds
            // no OverTime condition. Because OverTime runs up to NOW() for open requests, an open
            // request moves from the '2' result to the '1' result once its expected time has
            // passed.
            if (c.IsOverTime == "1") f.Raw("t.OverTime > 0");
            if (c.IsOverTime == "2") f.Raw("t.OverTime = 0");
            return f;
        }

        public DataResult<DataPage> ReportKanbanTimelinessBLL_GetList(ReportKanbanTimelinessInfo c, DataPage page)
        {
            // Newest requests come first, and RequestHU breaks ties so the page order stays fixed.
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.REQUESTSTAMP DESC, t.RequestHU"));
        }

        public DataTable ReportKanbanTimelinessBLL(ReportKanbanTimelinessInfo c)
        {
            return Filter(c).Table(Select, "t.REQUESTSTAMP DESC, t.RequestHU");
        }
    }
}
