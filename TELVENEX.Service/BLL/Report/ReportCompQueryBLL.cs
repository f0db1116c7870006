/*
 * Builds one SQL text over Stock, joined to master data and to per-barcode aggregates of
 * RequestMaterial and ReturnSearchInfo. Where turns the criteria into conditions on that text's
 * aliases. The list method pages the result, and the export method returns every matching row.
 * Both use the same sort order.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 综合查询: the life of each stock item's barcode: its request (RequestMaterial: time, supplier,
    /// carrier), PLP stock-in and issue (Stock), and a return (ReturnSearchInfo: flag and reason).
    /// </summary>
    public class ReportCompQueryBLL
    {
        /// <summary>
        /// A MySQL DATE_FORMAT pattern that renders a timestamp as text like 2024-01-31 08:05:09.
        /// It is shared by the three date columns.
        /// </summary>
        private const string Fmt = "'%Y-%m-%d %H:%i:%s'";
        /// <summary>
        /// Both subqueries group by MATHU, so each stock row joins at most one request row and one
        /// return row and is never repeated. MIN picks a single value when several requests share a
        /// barcode. PRORETURNFLAG is 是 as soon as any ReturnSearchInfo row exists for the barcode.
        /// </summary>
        private const string Select = "SELECT t.STOCKINFOID, t.MATHU, t.MATERIALNO, t.MATERIALID, m.MATERIALNAME, t.INOROUT AS STATUS, CASE WHEN t.INOROUT = '2' THEN '已出库' ELSE '在库' END AS STATUSNAME,"
            + " t.BINNO, t.BINID, b.BINNAME, t.CORPCODE, c.CORPNAME, t.CORPID, t.WERKSID, t.WERKSNO, f.WerksName AS WERKSNAME, t.BATCH, t.MATCOUNT,"
            + " t.CREATEUSER, t.CREATEUSER AS EMPLOYEENO, CASE WHEN t.CREATETIME IS NULL THEN '未入库' ELSE '已入库' END AS NLKINSTATUS, DATE_FORMAT(t.CREATETIME, " + Fmt + ") AS CREATEDATE,"
            + " t.OUTSTORAGEBINUSER AS OUTERNAME, CASE WHEN t.OUTSTORAGEBINDATE IS NULL THEN '未出库' ELSE '已出库' END AS NLKOUTSTATUS, DATE_FORMAT(t.OUTSTORAGEBINDATE, " + Fmt + ") AS OUTSTORAGEBINDATE,"
            + " r.LIFNR_MAKE, r.CARRIER, DATE_FORMAT(r.REQUESTDATE, " + Fmt + ") AS REQUESTTIME, CASE WHEN x.MATHU IS NULL THEN '否' ELSE '是' END AS PRORETURNFLAG, x.PRORETURNREASON"
            + " FROM Stock t LEFT JOIN Material m ON m.MATERIALID = t.MATERIALID LEFT JOIN StorageBin b ON b.BINID = t.BINID LEFT JOIN Corp c ON c.CORPID = t.CORPID LEFT JOIN Factory f ON f.WerksId = t.WERKSID"
            + " LEFT JOIN (SELECT MATHU, MIN(REQUESTDATE) AS REQUESTDATE, MIN(LIFNR_MAKE) AS LIFNR_MAKE, MIN(CARRIER) AS CARRIER FROM RequestMaterial GROUP BY MATHU) r ON r.MATHU = t.MATHU"
            + " LEFT JOIN (SELECT MATHU, MIN(PRORETURNREASON) AS PRORETURNREASON FROM ReturnSearchInfo GROUP BY MATHU) x ON x.MATHU = t.MATHU";

        /// <summary>
        /// Text criteria go through Like and id criteria through Eq. Each date range is a From/To
        /// pair. Conditions name the t and r aliases of Select, so this filter only fits that
        /// query.
        /// </summary>
        private static ReportWhere Where(CompQueryInfo c)
        {
            return new ReportWhere().Like("t.MATHU", c.MATHU).Eq("t.MATERIALID", c.MATERIALID).Like("t.MATERIALNO", c.MATERIALNO).Eq("t.CORPID", c.CORPID).Like("t.CORPCODE", c.CORPCODE)
                .Eq("t.BINID", c.BINID).Like("t.BINNO", c.BINNO).Eq("t.WERKSID", c.WERKSID).Like("t.WERKSNO", c.WERKSNO).Like("r.LIFNR_MAKE", c.LIFNR_MAKE).Like("t.BATCH", c.BATCH)
                .Like("r.CARRIER", c.CARRIER).From("t.CREATETIME", c.CREATEDATEBEGIN).To("t.CREATETIME", c.CREATEDATEEND)
                .From("t.OUTSTORAGEBINDATE", c.OUTSTORAGEBINDATEBEGIN).To("t.OUTSTORAGEBINDATE", c.OUTSTORAGEBINDATEEND).From("r.REQUESTDATE", c.REQUESTTIMEBEGIN).To("r.REQUESTDATE", c.REQUESTTIMEEND);
        }

        public DataResult<DataPage> GetReportCompQueryList(CompQueryInfo condition, DataPage page)
        {
            // STOCKINFOID follows CREATETIME as a tie-breaker, so rows with equal times keep a
            // fixed order from page to page.
            return ReportWhere.Result(() => Where(condition).Page(page, Select, "t.CREATETIME DESC, t.STOCKINFOID"));
        }

        public DataTable GetReportCompQueryListToEXCEL(CompQueryInfo condition)
        {
            // Same conditions and order as the list, but with no paging, for the Excel export.
            return Where(condition).All(Select, "t.CREATETIME DESC, t.STOCKINFOID");
        }
    }
}
