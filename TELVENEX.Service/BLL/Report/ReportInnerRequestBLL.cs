/*
 * Selects RequestMaterial with its timestamps split into date and time texts. The query is wrapped
 * as alias t by the filter, which pages it for the list and returns all rows for the export.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>内看板要货信息: the material requests (RequestMaterial) with their print and line-confirm state.</summary>
    public class ReportInnerRequestBLL
    {
        /// <summary>
        /// REQUESTSTAMP and PRINTSTAMP keep the raw timestamps for range tests and sorting, while
        /// REQUESTDATE/REQUESTTIME and PRINTDATE/PRINTTIME are display text. REQUESTUSERNO falls
        /// back to REQUESTUSER when strRequestUser is null.
        /// </summary>
        private const string Select = "SELECT r.REQUESTID, r.REQUESTBATCH, r.MATERIALNO, r.MATERIALNAME, r.MATERIALID, r.CORPCODE, r.CORPNAME, r.CORPID,"
            + " r.WERKSNO, r.WERKSID, r.WERKSNAME, r.LINENO, r.LINEID, r.LINENAME, r.BINNO, r.BINID, r.WORKSTATIONNO, r.WORKSTATID, r.MATHU,"
            + " r.REQUESTUSER, COALESCE(r.strRequestUser, r.REQUESTUSER) REQUESTUSERNO, r.REQUESTDATE REQUESTSTAMP, DATE_FORMAT(r.REQUESTDATE, '%Y-%m-%d') REQUESTDATE,"
            + " DATE_FORMAT(r.REQUESTDATE, '%H:%i:%s') REQUESTTIME, r.REQUESTMATSTATUS, r.PRINTDATE PRINTSTAMP, DATE_FORMAT(r.PRINTDATE, '%Y-%m-%d') PRINTDATE,"
            + " DATE_FORMAT(r.PRINTDATE, '%H:%i:%s') PRINTTIME, r.PRINTUSER, r.PRINTUSER PRINTUSERNO, r.RECEIVEED UPOKSTATUS,"
            + " DATE_FORMAT(r.RECEIVEEDDATE, '%Y-%m-%d %H:%i:%s') UPOKDATE, r.PRINTFLAG FROM RequestMaterial r";

        /// <summary>
        /// Conditions name the Select's aliases through t, for example UPOKSTATUS for RECEIVEED and
        /// PRINTUSERNO. Because of that, they only work on the wrapped query.
        /// </summary>
        private static StockReportFilter Filter(InnerRequestInfo c)
        {
            return new StockReportFilter().From("t.REQUESTSTAMP", c.REQUESTDATEBEGIN).To("t.REQUESTSTAMP", c.REQUESTDATEEND)
                .From("t.PRINTSTAMP", c.PRINTDATEBEGIN).To("t.PRINTSTAMP", c.PRINTDATEEND)
                .Fields(c, "MATHU", "MATERIALID", "MATERIALNO", "LINEID", "LINENO", "CORPID", "CORPCODE", "WERKSID", "WERKSNO", "BINID", "BINNO",
                    "WORKSTATID", "WORKSTATIONNO", "REQUESTUSERNO", "PRINTUSERNO", "REQUESTBATCH", "REQUESTMATSTATUS", "PRINTFLAG", "UPOKSTATUS");
        }

        public DataResult<DataPage> GetListInnerRequest(InnerRequestInfo c, DataPage page)
        {
            // REQUESTID breaks ties between equal request times, so page order is stable.
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.REQUESTSTAMP DESC, t.REQUESTID"));
        }

        public DataTable ExportListInnerRequest(InnerRequestInfo c)
        {
            return Filter(c).Table(Select, "t.REQUESTSTAMP DESC, t.REQUESTID");
        }
    }
}
