/*
 * The waybill list groups TransportForm rows by TRANSPORTFORMNO in a derived table g and checks
 * each scanned FROMNUMBER against the MATHU values in Stock. Where then filters on g's aggregated
 * columns, so conditions such as ISOK and the date apply to whole waybills. The detail lists one
 * waybill's barcode rows with their Stock and RequestMaterial matches. Its list method maps the
 * export's table, so the detail list and its export return the same rows.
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
    /// 运单信息: the waybills (TransportForm, one row per scanned barcode), each with its count of
    /// barcodes, of those stocked in (a Stock row of the MATHU) and not; ISOK "1" when all are in.
    /// </summary>
    public class RepTransportFormBLL
    {
        /// <summary>
        /// DISTINCT MATHU gives each barcode at most one Stock match, so several stock rows of one
        /// MATHU do not inflate TOTAL. In MySQL, SUM of a comparison counts the true ones: a
        /// waybill of 5 barcodes with 3 in stock gives TOTAL 5, INCOUNT 3, NOCOUNT 2 and ISOK '0'.
        /// Header fields take MIN across the waybill's rows. FORMDATE keeps the raw first scan time
        /// for filtering and ordering.
        /// </summary>
        private const string Forms = "SELECT * FROM (SELECT t.TRANSPORTFORMNO, MIN(t.CREATEDATE) AS FORMDATE, DATE_FORMAT(MIN(t.CREATEDATE), '%Y-%m-%d %H:%i:%s') AS CREATEDATE, MIN(t.CREATEUSER) AS CREATEUSER,"
            + " MIN(t.LIFNR) AS LIFNR, MIN(t.PLACEDISID) AS PLACEDISID, MIN(t.PLACEDISNO) AS PLACEDISNO, MIN(t.DESCRIBE_SITE) AS DESCRIBE_SITE, COUNT(*) AS TOTAL,"
            + " CAST(SUM(s.MATHU IS NOT NULL) AS SIGNED) AS INCOUNT, CAST(SUM(s.MATHU IS NULL) AS SIGNED) AS NOCOUNT, CASE WHEN SUM(s.MATHU IS NULL) = 0 THEN '1' ELSE '0' END AS ISOK"
            + " FROM TransportForm t LEFT JOIN (SELECT DISTINCT MATHU FROM Stock) s ON s.MATHU = t.FROMNUMBER GROUP BY t.TRANSPORTFORMNO) g";

        private static ReportWhere Where(RepTransportFormInfo c)
        {
            // CREATEDATE is used as both ends of a FORMDATE range to pick a single time.
            // BEGINDATE..ENDDATE adds a second range on the same column, so when both are given a
            // waybill must satisfy both.
            return new ReportWhere().Like("g.TRANSPORTFORMNO", c.TRANSPORTFORMNO).Eq("g.ISOK", c.ISOK).Like("g.CREATEUSER", c.CREATEUSER).Like("g.LIFNR", c.LIFNR)
                .Eq("g.PLACEDISID", c.PLACEDISID).Like("g.PLACEDISNO", c.PLACEDISNO).Like("g.DESCRIBE_SITE", c.DESCRIBE_SITE)
                .From("g.FORMDATE", c.CREATEDATE).To("g.FORMDATE", c.CREATEDATE).From("g.FORMDATE", c.BEGINDATE).To("g.FORMDATE", c.ENDDATE);
        }

        public DataResult<DataPage> RepTransportFormService_GetPage(RepTransportFormInfo condition, DataPage page)
        {
            // Newest waybills come first, with TRANSPORTFORMNO breaking ties so the pages keep a
            // fixed order.
            return ReportWhere.Result(() => Where(condition).Page(page, Forms, "g.FORMDATE DESC, g.TRANSPORTFORMNO"));
        }

        public DataTable RepTransportFormService_Export(RepTransportFormInfo condition)
        {
            return Where(condition).All(Forms, "g.FORMDATE DESC, g.TRANSPORTFORMNO");
        }

        // The barcodes of one waybill with their part (request) and stock-in (Stock).
        private const string Details = "SELECT t.TRANSPORTFORMNO, t.FROMNUMBER, CASE WHEN s.MATHU IS NULL THEN '0' ELSE '1' END AS ISOK, COALESCE(s.MATERIALNO, r.MATERIALNO) AS MATERIALNO,"
            + " t.PLACEDISNO, t.LIFNR, t.RFID, DATE_FORMAT(t.CREATEDATE, '%Y-%m-%d') AS ZIN_FAW_DATE, DATE_FORMAT(t.CREATEDATE, '%H:%i:%s') AS ZIN_FAW_TIME,"
            + " DATE_FORMAT(s.CREATETIME, '%Y-%m-%d %H:%i:%s') AS INDATE, s.CREATEUSER AS INUSER FROM TransportForm t"
            + " LEFT JOIN (SELECT MATHU, MIN(MATERIALNO) AS MATERIALNO, MIN(CREATETIME) AS CREATETIME, MIN(CREATEUSER) AS CREATEUSER FROM Stock GROUP BY MATHU) s ON s.MATHU = t.FROMNUMBER"
            + " LEFT JOIN (SELECT MATHU, MIN(MATERIALNO) AS MATERIALNO FROM RequestMaterial GROUP BY MATHU) r ON r.MATHU = t.FROMNUMBER";

        /// <summary>
        /// The Stock and RequestMaterial subqueries each group by MATHU, so every barcode row joins
        /// at most one of each and the detail has one row per TransportForm row. The part number
        /// comes from the stock-in, or from the request when there is no stock-in.
        /// </summary>
        public List<RepTransportFormDetailInfo> RepTransportFormService_GetDetails(RepTransportFormDetailInfo condition)
        {
            return EntityStore<RepTransportFormDetailInfo>.ToList(RepTransportFormService_ExportDetail(condition));
        }

        /// <summary>
        /// Barcodes are returned in FROMNUMBER order.
        /// </summary>
        public DataTable RepTransportFormService_ExportDetail(RepTransportFormDetailInfo condition)
        {
            // Only the waybill asked for: no number, no rows.
            return new ReportWhere().And("t.TRANSPORTFORMNO = {0}", condition.TRANSPORTFORMNO ?? "").All(Details, "t.FROMNUMBER");
        }
    }
}
