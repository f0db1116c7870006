/*
 * Selects PrepairForm with its request and receipt timestamps split into date and time texts. The
 * query is wrapped as alias t under the shared filter for a paged search and a full export.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>发布看板报表 (自制件看板信息): the prepared kanban forms (PrepairForm) by their request date.</summary>
    public class ReportPrepairFormBLL
    {
        /// <summary>
        /// PREPAIRFORMID is exposed as PREPAIRFORMNO. The raw request time is kept as REQUESTSTAMP,
        /// and the REQUESTTIME name is reused for the HH:mm:ss text. Arrival date and time come
        /// from RECEIVEEDDATE.
        /// </summary>
        private const string Select = "SELECT p.REQUESTID, p.PREPAIRFORMID PREPAIRFORMNO, p.MATHU, p.MATERIALNO, p.MATERIALID, p.MATERIALNAME, p.WERKSNO, p.WERKSID, p.WERKSNAME,"
            + " p.PLACEDISNO, p.SENDPLACENO, p.SENDPLACENAME, p.MATCOUNT, p.REQUESTTIME REQUESTSTAMP, DATE_FORMAT(p.REQUESTTIME, '%Y-%m-%d') REQUESTDATA,"
            + " DATE_FORMAT(p.REQUESTTIME, '%H:%i:%s') REQUESTTIME, DATE_FORMAT(p.RECEIVEEDDATE, '%Y-%m-%d') ARRIVALDATA, DATE_FORMAT(p.RECEIVEEDDATE, '%H:%i:%s') ARRIVALTIME,"
            + " COALESCE(p.strRequestUser, p.REQUESTUSER) REQUESTUSER, p.LOOKCARDPRINT, p.CORPCODE, p.CORPID, p.CORPNAME, p.LINEID, p.WORKSTATID, p.BINID, p.BINNO, p.WORKSTATIONNO"
            + " FROM PrepairForm p";

        /// <summary>
        /// The range uses the raw stamp. REQUESTDATA, REQUESTTIME, ARRIVALDATA and ARRIVALTIME are
        /// filtered as their formatted texts, not as timestamps.
        /// </summary>
        private static StockReportFilter Filter(ReportPrepairForm c)
        {
            return new StockReportFilter().From("t.REQUESTSTAMP", c.REQUIREDATEBEGIN).To("t.REQUESTSTAMP", c.REQUIREDATEEND)
                .Fields(c, "CORPID", "WERKSID", "MATERIALID", "LINEID", "WORKSTATID", "BINID", "CORPCODE", "WERKSNO", "MATERIALNO", "SENDPLACENO", "PLACEDISNO", "WORKSTATIONNO",
                    "MATHU", "PREPAIRFORMNO", "REQUESTDATA", "REQUESTTIME", "ARRIVALDATA", "ARRIVALTIME", "REQUESTUSER", "LOOKCARDPRINT");
        }

        public DataResult<DataPage> BD_ReportPrepairForm_Search(ReportPrepairForm c, DataPage page)
        {
            // REQUESTID breaks ties between equal request times, so page order is stable.
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.REQUESTSTAMP DESC, t.REQUESTID"));
        }

        public DataTable BD_ReportPrepairForm_Export(ReportPrepairForm c)
        {
            // Same filter and order as the search, without paging, for export.
            return Filter(c).Table(Select, "t.REQUESTSTAMP DESC, t.REQUESTID");
        }
    }
}
