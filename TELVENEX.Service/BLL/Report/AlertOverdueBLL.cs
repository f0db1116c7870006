/*
 * Builds the four time-out alert lists as SQL over the PLP tables, each offered as a paged list
 * and as a full export. Each alert has one private method that builds a ReportWhere from the
 * search fields. Both public methods of an alert use that same filter, the same SELECT text and
 * the same ORDER BY, so the page and the export hold the same rows in the same order. The two
 * Stock alerts share StockSelect for their columns. All three hour-based alerts pass their keys
 * through StockWhere; the RequestMaterial alert can do so because that table uses the same column
 * names.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity.Alert;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// The time-out alerts of the Report web, read from the PLP tables: prepared forms not printed
    /// (PrepairForm), stock items not repacked or not issued (Stock), requests not stocked in
    /// (RequestMaterial without a Stock row of its MATHU).
    /// </summary>
    public class AlertOverdueBLL
    {
        /// <summary>
        /// This is the quoted MySQL DATE_FORMAT pattern for year-month-day hour:minute:second text.
        /// The same pattern renders the times in the grid and is matched against the SUBMITDATE and
        /// CREATEDATE search texts, so the search compares against exactly the text the user sees.
        /// </summary>
        private const string Fmt = "'%Y-%m-%d %H:%i:%s'";

        // ---- 备货单未打印: submitted at least ALERTMIN minutes ago, PRINTFLAG not "1".
        private const string NoPrintSelect = "SELECT t.PREPAIRFORMID AS SENDFORMID, t.`INDEX` AS FORMINDEX, t.MATHU, t.MATERIALNO, t.MATERIALID, t.MATERIALNAME, t.LINENO, t.LINEID, t.LINENAME, t.CORPID, t.CORPCODE, t.CORPNAME, t.BINNO, t.BINID, t.WORKSTATIONNO, t.WORKSTATID, t.REQUESTUSER AS REQUESTUSERNO, DATE_FORMAT(t.REQUESTTIME, " + Fmt + ") AS REQUESTDATE, DATE_FORMAT(t.SUBMITDATE, " + Fmt + ") AS SUBMITDATE FROM PrepairForm t";

        /// <summary>
        /// The age test puts ALERTMIN into the SQL through ReportWhere.Number, and the &lt;= means
        /// a form submitted exactly ALERTMIN minutes ago is already included. REQUESTTIME gets two
        /// ranges: REQUESTDATEBEGIN..REQUESTDATEEND, and REQUESTDATE used as both ends to pin a
        /// single request time.
        /// </summary>
        private static ReportWhere NoPrintWhere(NoPrintRequestInfo c)
        {
            // A NULL PRINTFLAG counts as not printed. Without the IS NULL branch those rows would
            // be lost, because NULL <> '1' is not true in SQL.
            return new ReportWhere().And("(t.PRINTFLAG IS NULL OR t.PRINTFLAG <> '1')")
                .And("t.SUBMITDATE <= NOW() - INTERVAL {0} MINUTE", ReportWhere.Number(c.ALERTMIN, 6))
                .Eq("t.CORPID", c.CORPID).Like("t.CORPCODE", c.CORPCODE).Eq("t.LINEID", c.LINEID).Like("t.LINENO", c.LINENO)
                .Eq("t.MATERIALID", c.MATERIALID).Like("t.MATERIALNO", c.MATERIALNO).Eq("t.BINID", c.BINID).Like("t.BINNO", c.BINNO)
                .Eq("t.WORKSTATID", c.WORKSTATID).Like("t.WORKSTATIONNO", c.WORKSTATIONNO).Like("t.MATHU", c.MATHU)
                .Like("t.`INDEX`", c.FORMINDEX).Like("t.REQUESTUSER", c.REQUESTUSERNO)
                .From("t.REQUESTTIME", c.REQUESTDATEBEGIN).To("t.REQUESTTIME", c.REQUESTDATEEND)
                .From("t.REQUESTTIME", c.REQUESTDATE).To("t.REQUESTTIME", c.REQUESTDATE).Like("DATE_FORMAT(t.SUBMITDATE, " + Fmt + ")", c.SUBMITDATE);
        }

        public DataResult<DataPage> NoPrintRequest_GetList(NoPrintRequestInfo condition, DataPage page)
        {
            // The ORDER BY ends with the primary key, so forms with equal SUBMITDATE keep a fixed
            // order from one page to the next.
            return ReportWhere.Result(() => NoPrintWhere(condition).Page(page, NoPrintSelect, "t.SUBMITDATE, t.PREPAIRFORMID"));
        }

        public DataTable NoPrintRequest_GetExportData(NoPrintRequestInfo condition)
        {
            return NoPrintWhere(condition).All(NoPrintSelect, "t.SUBMITDATE, t.PREPAIRFORMID");
        }

        // ---- Stock items: common columns, the time column named as the alert shows it.
        private static string StockSelect(string timeColumn, string name)
        {
            // timeColumn is the Stock column to format and name is its alias in the result. The
            // joins are LEFT, so an item whose part, line or warehouse row is absent still
            // appears, with null names.
            return "SELECT t.STOCKINFOID, t.MATHU, t.MATERIALID, m.MATERIALNAME, t.MATERIALNO, t.LINEID, l.LINENAME, t.LINENO, t.CORPID, t.CORPCODE, c.CORPNAME, t.BATCH, DATE_FORMAT(t." + timeColumn + ", " + Fmt + ") AS " + name
                + " FROM Stock t LEFT JOIN Material m ON m.MATERIALID = t.MATERIALID LEFT JOIN Line l ON l.LINEID = t.LINEID LEFT JOIN Corp c ON c.CORPID = t.CORPID";
        }

        /// <summary>
        /// Holds the key filters shared by the three hour-based alerts: ids go through Eq, while
        /// codes, MATHU and batch go through Like. It adds to the ReportWhere it is given and
        /// returns it, so the caller's age condition stays in place and more calls can chain on the
        /// result.
        /// </summary>
        private static ReportWhere StockWhere(ReportWhere w, string corpId, string corpCode, string lineId, string lineNo, string materialId, string materialNo, string mathu, string batch)
        {
            return w.Eq("t.CORPID", corpId).Like("t.CORPCODE", corpCode).Eq("t.LINEID", lineId).Like("t.LINENO", lineNo)
                .Eq("t.MATERIALID", materialId).Like("t.MATERIALNO", materialNo).Like("t.MATHU", mathu).Like("t.BATCH", batch);
        }

        // ---- 转换包装超时: issued to repacking (INOROUT "2", CPACKFLG "1") at least ALERTHOUR hours ago.
        private static ReportWhere NotCpackWhere(NotCpackInfo c)
        {
            // An item qualifies when it was issued (INOROUT '2') to repacking (CPACKFLG '1') and
            // its OUTSTORAGEBINDATE lies ALERTHOUR hours or more in the past.
            return StockWhere(new ReportWhere().And("t.INOROUT = '2' AND t.CPACKFLG = '1' AND t.OUTSTORAGEBINDATE <= NOW() - INTERVAL {0} HOUR", ReportWhere.Number(c.ALERTHOUR, 24)),
                c.CORPID, c.CORPCODE, c.LINEID, c.LINENO, c.MATERIALID, c.MATERIALNO, c.MATHU, c.BATCH);
        }

        public DataResult<DataPage> Dll_NotCpackService(NotCpackInfo condition, DataPage page)
        {
            return ReportWhere.Result(() => NotCpackWhere(condition).Page(page, StockSelect("OUTSTORAGEBINDATE", "OUTSTORAGEBINDATE"), "t.OUTSTORAGEBINDATE, t.STOCKINFOID"));
        }

        public DataTable Dll_NotCpackExportService(NotCpackInfo condition)
        {
            return NotCpackWhere(condition).All(StockSelect("OUTSTORAGEBINDATE", "OUTSTORAGEBINDATE"), "t.OUTSTORAGEBINDATE, t.STOCKINFOID");
        }

        // ---- 未出库超时: in stock (INOROUT "1") since at least ALERTHOUR hours.
        private static ReportWhere NotOutWhere(NotOutStockInfo c)
        {
            // An item qualifies when it is still in stock (INOROUT '1') and its CREATETIME is at
            // least ALERTHOUR hours old. CREATEDATE is matched against the formatted CREATETIME,
            // which StockSelect also shows under the name CREATEDATE.
            return StockWhere(new ReportWhere().And("t.INOROUT = '1' AND t.CREATETIME <= NOW() - INTERVAL {0} HOUR", ReportWhere.Number(c.ALERTHOUR, 24)),
                c.CORPID, c.CORPCODE, c.LINEID, c.LINENO, c.MATERIALID, c.MATERIALNO, c.MATHU, c.BATCH).Like("DATE_FORMAT(t.CREATETIME, " + Fmt + ")", c.CREATEDATE);
        }

        public DataResult<DataPage> GetListNotOutStock(NotOutStockInfo condition, DataPage page)
        {
            return ReportWhere.Result(() => NotOutWhere(condition).Page(page, StockSelect("CREATETIME", "CREATEDATE"), "t.CREATETIME, t.STOCKINFOID"));
        }

        public DataTable ExportListNotOutStock(NotOutStockInfo condition)
        {
            return NotOutWhere(condition).All(StockSelect("CREATETIME", "CREATEDATE"), "t.CREATETIME, t.STOCKINFOID");
        }

        // ---- 未入库超时: requested at least ALERTHOUR hours ago and no stock item of its MATHU yet.
        private const string NotInSelect = "SELECT t.REQUESTID AS STOCKINFOID, t.MATHU, t.MATERIALID, t.MATERIALNAME, t.MATERIALNO, t.LINEID, t.LINENAME, t.LINENO, t.CORPID, t.CORPCODE, t.CORPNAME, t.PROVIDEBATCH AS BATCH, DATE_FORMAT(t.REQUESTDATE, " + Fmt + ") AS CREATEDATE FROM RequestMaterial t";

        /// <summary>
        /// A request qualifies when it is at least ALERTHOUR hours old and NOT EXISTS finds no
        /// Stock row of its MATHU, so a single stocked item of that MATHU clears the alert.
        /// StockWhere gets null for the batch because RequestMaterial keeps its batch in
        /// PROVIDEBATCH, which is filtered on its own.
        /// </summary>
        private static ReportWhere NotInWhere(NotStockInInfo c)
        {
            return StockWhere(new ReportWhere().And("t.REQUESTDATE <= NOW() - INTERVAL {0} HOUR AND NOT EXISTS (SELECT 1 FROM Stock s WHERE s.MATHU = t.MATHU)", ReportWhere.Number(c.ALERTHOUR, 24)),
                c.CORPID, c.CORPCODE, c.LINEID, c.LINENO, c.MATERIALID, c.MATERIALNO, c.MATHU, null).Like("t.PROVIDEBATCH", c.BATCH).Like("DATE_FORMAT(t.REQUESTDATE, " + Fmt + ")", c.CREATEDATE);
        }

        /// <summary>
        /// NotInSelect renames REQUESTID, PROVIDEBATCH and REQUESTDATE to STOCKINFOID, BATCH and
        /// CREATEDATE, so this list carries the same column names as the not-issued alert.
        /// </summary>
        public DataResult<DataPage> NotStockInService_GetList(NotStockInInfo condition, DataPage page)
        {
            return ReportWhere.Result(() => NotInWhere(condition).Page(page, NotInSelect, "t.REQUESTDATE, t.REQUESTID"));
        }

        public DataTable NotStockInService_Export(NotStockInInfo condition)
        {
            return NotInWhere(condition).All(NotInSelect, "t.REQUESTDATE, t.REQUESTID");
        }
    }
}
