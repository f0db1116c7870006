/*
 * Selects each undeleted request with its warehouse's stock-ready and line-confirm limits, then
 * derives minutes and over-limit flags in an outer query. The whole query is wrapped as alias t
 * under the shared filter for paging and export.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 备货及时率: per request, minutes from request to stock-ready (BHOVERDATE) and from stock-ready to line confirm (SXOVERDATE);
    /// the flags are "1" when the warehouse's MD_BACKUP limit is passed (still open and past the limit counts too), "0" otherwise.
    /// </summary>
    public class ReportMatBackUpBLL
    {
        /// <summary>
        /// A missing or zero limit gives flag 0. For example, with a limit of 30, a request at
        /// 08:00 ready at 08:45 is 45 &gt; 30, so BHOVERFLAG is 1. The line flag needs a
        /// stock-ready time. BHOVERDATE and SXOVERDATE are null while either end is missing.
        /// </summary>
        private const string Select = "SELECT x.*, CASE WHEN x.BHLIMIT > 0 AND TIMESTAMPDIFF(MINUTE, x.REQUESTSTAMP, COALESCE(x.BHSTAMP, NOW())) > x.BHLIMIT THEN '1' ELSE '0' END BHOVERFLAG,"
            + " CASE WHEN x.SXLIMIT > 0 AND x.BHSTAMP IS NOT NULL AND TIMESTAMPDIFF(MINUTE, x.BHSTAMP, COALESCE(x.OKSTAMP, NOW())) > x.SXLIMIT THEN '1' ELSE '0' END SXOVERFLAG,"
            + " CAST(TIMESTAMPDIFF(MINUTE, x.REQUESTSTAMP, x.BHSTAMP) AS CHAR) BHOVERDATE, CAST(TIMESTAMPDIFF(MINUTE, x.BHSTAMP, x.OKSTAMP) AS CHAR) SXOVERDATE FROM ("
            + "SELECT r.REQUESTID, r.REQUESTBATCH, r.CORPCODE, r.CORPNAME, r.CORPID, r.WERKSID, r.WERKSNO, r.WERKSNAME, r.LINEID, r.LINENO, r.LINENAME,"
            + " r.MATERIALNO, r.MATERIALID, r.MATERIALNAME, r.MATHU, r.WORKSTATIONNO, r.BINNO, COALESCE(r.strRequestUser, r.REQUESTUSER) REQUESTUSER,"
            + " r.REQUESTDATE REQUESTSTAMP, DATE_FORMAT(r.REQUESTDATE, '%Y-%m-%d %H:%i:%s') REQUESTDATE, r.BHDATE BHSTAMP, DATE_FORMAT(r.BHDATE, '%Y-%m-%d %H:%i:%s') BHDATE,"
            + " r.RECEIVEEDDATE OKSTAMP, DATE_FORMAT(r.RECEIVEEDDATE, '%Y-%m-%d %H:%i:%s') OKDATE, COALESCE(b.BHTIME, 0) BHLIMIT, COALESCE(b.SXTIME, 0) SXLIMIT"
            + " FROM RequestMaterial r LEFT JOIN MD_BACKUP b ON b.CORPID = r.CORPID WHERE r.DELREQUESTDATE IS NULL) x";

        /// <summary>
        /// Filtering on BHOVERFLAG and SXOVERFLAG works because they are columns of the wrapped
        /// outer query.
        /// </summary>
        private static StockReportFilter Filter(MatBackUpInfo c)
        {
            StockReportFilter f = new StockReportFilter().From("t.REQUESTSTAMP", c.REQUESTDATEBEGIN).To("t.REQUESTSTAMP", c.REQUESTDATEEND)
                .Fields(c, "CORPID", "WERKSID", "LINEID", "MATERIALID", "MATHU").Eq("t.BHOVERFLAG", c.BHOVERSTATE).Eq("t.SXOVERFLAG", c.SXOVERSTATE);
            // The text fields are matched only when their id is empty, so a chosen id takes
            // precedence.
            if (string.IsNullOrEmpty(c.CORPID)) f.Like("t.CORPCODE", c.CORPCODE);
            if (string.IsNullOrEmpty(c.WERKSID)) f.Like("t.WERKSNO", c.WERKSNO);
            if (string.IsNullOrEmpty(c.LINEID)) f.Like("t.LINENO", c.LINENO);
            if (string.IsNullOrEmpty(c.MATERIALID)) f.Like("t.MATERIALNO", c.MATERIALNO);
            return f;
        }

        public DataResult<DataPage> GetMatBackUpList(MatBackUpInfo c, DataPage page)
        {
            // REQUESTID breaks ties between equal request times, so page order is stable.
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.REQUESTSTAMP DESC, t.REQUESTID"));
        }

        public DataTable GetMatBackUpExportData(MatBackUpInfo c)
        {
            return Filter(c).Table(Select, "t.REQUESTSTAMP DESC, t.REQUESTID");
        }
    }
}
