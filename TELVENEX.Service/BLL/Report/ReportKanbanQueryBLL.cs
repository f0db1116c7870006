/*
 * Builds one request-level SQL text with stock-in and stock-out flags and wraps it as alias t
 * under the shared filter. From there it either counts barcodes per part sort for a summary, or
 * shapes rows by output layout for paging and export. The summary includes deleted requests, while
 * the list and export leave them out unless asked.
 */
using System;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 看板基础信息查询: the kanban requests (RequestMaterial) with their stock-in (StoragDynamic status 3) and stock-out (status 4)
    /// per barcode (layout 1) or summed by part+plant (2), +requesting place (3), +supplier (4), +carrier (5), or counted per stock-in user (6).
    /// MATSORT 01/02/03 = 国产化/CKD/自制件.
    /// </summary>
    public class ReportKanbanQueryBLL
    {
        /// <summary>
        /// Status 3 and status 4 rows of StoragDynamic are reduced to one row per MATHU, so a
        /// request joins at most one stock-in and one stock-out. GRIND and GIIND are X when such a
        /// row exists. Requests without a barcode are excluded.
        /// </summary>
        private const string Select = "SELECT r.REQUESTID DataID, r.MATHU, r.MATERIALID, r.MATERIALNO, r.MATERIALNAME, r.WERKSID, r.WERKSNO DELIVERY_WERKS,"
            + " r.WERKSNAME, r.PLACEDISNO DELIVERY_SITE, r.PLACEDISNO, r.PLACEDISNAME DESCRIBE_SITE, r.LIFNR_MAKE, r.CARRIER, r.MATCOUNT, r.CORPCODE, r.LINENO,"
            + " r.SENDPLACENO SITE, r.BINNO, r.REQUESTDATE REQUESTSTAMP, DATE_FORMAT(r.REQUESTDATE, '%Y-%m-%d %H:%i:%s') REQUESTTIME,"
            + " COALESCE(r.strRequestUser, r.REQUESTUSER) REQUESTUSER, r.UTENSILNO, r.REQUESTBATCH BATCH, r.MATSORT, r.RECEIVEED, r.DELREQUESTDATE,"
            + " CASE WHEN i.MATHU IS NULL THEN '' ELSE 'X' END GRIND, DATE_FORMAT(i.CREATEDATE, '%Y-%m-%d %H:%i:%s') STOCKINDATE, i.CREATEUSER INUSER,"
            + " CASE WHEN o.MATHU IS NULL THEN '' ELSE 'X' END GIIND, DATE_FORMAT(o.CREATEDATE, '%Y-%m-%d %H:%i:%s') OUTSTORAGEBINDATE"
            + " FROM RequestMaterial r"
            + " LEFT JOIN (SELECT MATHU, MIN(CREATEDATE) CREATEDATE, MIN(CREATEUSER) CREATEUSER FROM StoragDynamic WHERE DYNAMICSTATUS = '3' GROUP BY MATHU) i ON i.MATHU = r.MATHU"
            + " LEFT JOIN (SELECT MATHU, MIN(CREATEDATE) CREATEDATE FROM StoragDynamic WHERE DYNAMICSTATUS = '4' GROUP BY MATHU) o ON o.MATHU = r.MATHU"
            + " WHERE r.MATHU IS NOT NULL";

        /// <summary>
        /// withDeleted is true only for the summary, so its deleted-count columns can see deleted
        /// rows.
        /// </summary>
        private static StockReportFilter Filter(ReportKanbanQueryInfo c, bool withDeleted)
        {
            StockReportFilter f = new StockReportFilter().From("t.REQUESTSTAMP", c.RequestTimeBegin).To("t.REQUESTSTAMP", c.RequestTimeEnd)
                .Fields(c, "MATHU", "MATERIALID", "WERKSID", "LIFNR_MAKE", "CARRIER");
            if (string.IsNullOrEmpty(c.MATERIALID)) f.Like("t.MATERIALNO", c.MATERIALNO);
            if (string.IsNullOrEmpty(c.WERKSID)) f.Like("t.DELIVERY_WERKS", c.DELIVERY_WERKS);
            // DELIVERY_SITE takes precedence, and PLACEDISNO is used only when it is empty. Both
            // match the same PLACEDISNO column.
            f.Like("t.DELIVERY_SITE", string.IsNullOrEmpty(c.DELIVERY_SITE) ? c.PLACEDISNO : c.DELIVERY_SITE);
            // GrindFlag 1 keeps only requests that have a stock-in record.
            if (c.GrindFlag == "1") f.Raw("t.GRIND = 'X'");
            // Deleted requests are dropped unless the caller is the summary or DelFlag is 1.
            if (!withDeleted && c.DelFlag != "1") f.Raw("t.DELREQUESTDATE IS NULL");
            return f;
        }

        /// <summary>The SQL of the layout's rows and their order, over the filtered requests.</summary>
        private static string Layout(ReportKanbanQueryInfo c, StockReportFilter f, out string orderBy)
        {
            // f.Sql carries the WHERE clause, so the grouping and the AND below are appended after
            // it.
            string from = " FROM (" + Select + ") t" + f.Sql;
            string group;
            switch (c.OutputLayout)
            {
                // Layout 1 returns the request rows themselves, newest first.
                case "1": orderBy = "REQUESTSTAMP DESC, MATHU"; return "SELECT t.*" + from;
                case "2": group = "MATERIALNO, DELIVERY_WERKS"; break;
                case "3": group = "MATERIALNO, DELIVERY_WERKS, DELIVERY_SITE"; break;
                case "4": group = "MATERIALNO, DELIVERY_WERKS, LIFNR_MAKE"; break;
                case "5": group = "MATERIALNO, DELIVERY_WERKS, CARRIER"; break;
                // Here MATCOUNT is the number of stocked-in barcodes per user and plant, not a
                // summed quantity. The extra AND works because f.Sql already opens with a WHERE.
                case "6": orderBy = "INUSER, DELIVERY_WERKS"; return "SELECT INUSER, DELIVERY_WERKS, COUNT(*) MATCOUNT" + from + " AND t.INUSER IS NOT NULL GROUP BY INUSER, DELIVERY_WERKS";
                default: throw new ArgumentException("未知的输出格式：" + c.OutputLayout);
            }
            // Grouped layouts sort by their own group columns.
            orderBy = group;
            // The CAST turns MySQL's decimal SUM into an integer column.
            return "SELECT " + group + ", CAST(SUM(MATCOUNT) AS SIGNED) MATCOUNT" + from + " GROUP BY " + group;
        }

        /// <summary>The criteria with the barcode counts: all, and per part sort the confirmed, stocked-in, stocked-out and deleted ones.</summary>
        public ReportKanbanQueryInfo ReportKanbanQueryBLL_GetSummary(ReportKanbanQueryInfo c)
        {
            StockReportFilter f = Filter(c, true);
            // In MySQL each comparison yields 1 or 0, so SUM counts the rows that match. Over no
            // rows the SUM is NULL, which the reader below turns into 0.
            DataRow r = DataFactory.Query("SELECT COUNT(*) n,"
                + " SUM(MATSORT = '01') c0, SUM(MATSORT = '01' AND RECEIVEED = '1') c1, SUM(MATSORT = '01' AND GRIND = 'X') c2, SUM(MATSORT = '01' AND GIIND = 'X') c3, SUM(MATSORT = '01' AND DELREQUESTDATE IS NOT NULL) c4,"
                + " SUM(MATSORT = '02') k0, SUM(MATSORT = '02' AND RECEIVEED = '1') k1, SUM(MATSORT = '02' AND GRIND = 'X') k2, SUM(MATSORT = '02' AND GIIND = 'X') k3, SUM(MATSORT = '02' AND DELREQUESTDATE IS NOT NULL) k4,"
                + " SUM(MATSORT = '03') z0, SUM(MATSORT = '03' AND RECEIVEED = '1') z1, SUM(MATSORT = '03' AND GRIND = 'X') z2, SUM(MATSORT = '03' AND GIIND = 'X') z3, SUM(MATSORT = '03' AND DELREQUESTDATE IS NOT NULL) z4"
                + " FROM (" + Select + ") t" + f.Sql, f.Args.ToArray()).Rows[0];
            // Maps a NULL sum to 0 so that an empty result gives all-zero counts.
            Func<string, int> n = k => r[k] == DBNull.Value ? 0 : Convert.ToInt32(r[k]);
            c.RequestHUCount = n("n");
            c.CountryCount = n("c0"); c.CountryConfirm = n("c1"); c.CountryImport = n("c2"); c.CountryExport = n("c3"); c.CountryDelete = n("c4");
            c.CKDCount = n("k0"); c.CKDConfirm = n("k1"); c.CKDImport = n("k2"); c.CKDExport = n("k3"); c.CKDDelete = n("k4");
            c.ZZJCount = n("z0"); c.ZZJConfirm = n("z1"); c.ZZJImport = n("z2"); c.ZZJExport = n("z3"); c.ZZJDelete = n("z4");
            return c;
        }

        /// <summary>One page of the layout's rows; no criteria (no search yet) gives an empty page.</summary>
        public DataResult<DataPage> ReportKanbanQueryBLL_GetList(ReportKanbanQueryInfo c, DataPage page)
        {
            return ReportWhere.Result(() =>
            {
                // A null criteria object yields an empty JSON page without running a query.
                if (c == null) { page.Result = "[]"; return page; }
                StockReportFilter f = Filter(c, false);
                string orderBy, sql = Layout(c, f, out orderBy);
                return DataFactory.QueryPage(page, sql, orderBy, f.Args.ToArray());
            });
        }

        public DataTable ReportKanbanQueryBLL_GetExcelDataTable(ReportKanbanQueryInfo c)
        {
            StockReportFilter f = Filter(c, false);
            string orderBy, sql = Layout(c, f, out orderBy);
            // Export has no paging, so the layout's order is appended to the SQL directly.
            return DataFactory.Query(sql + " ORDER BY " + orderBy, f.Args.ToArray());
        }
    }
}
