/*
 * Builds one SQL statement over QuoTa in which every quantity is a correlated subquery on
 * RequestMaterial. The window bounds are added through w.P to the same ReportWhere that Query then
 * fills with the search filters. Paging and export both run the statement that Query returns, so
 * they show the same rows.
 */
using System;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity.Report;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 通用件累计量: per quota (QuoTa: part, plant, supplier) the quantities requested
    /// (RequestMaterial.MATCOUNT) of the part in the plant within two date windows, the plant's share
    /// of all plants' requests of the part in each window (%), and the last 7 days.
    /// </summary>
    public class InterchangeableRequestBLL
    {
        /// <summary>
        /// Turns a date text into midnight of that day shifted by add days, or null when the text
        /// is empty. Day(end, 1) makes the end exclusive: an end of day D becomes D+1 at 00:00, so
        /// requests made at any time during D still count.
        /// </summary>
        private static object Day(string v, int add)
        {
            return string.IsNullOrEmpty(v) ? null : (object)ReportWhere.Date(v).Date.AddDays(add);
        }

        private static string Sum(string from, string to, bool plant)
        {
            // When a bound is SQL NULL, COALESCE falls back to the row's own REQUESTDATE, which
            // always passes (>= itself, < itself plus one second). With plant false the sum covers
            // all plants of the part. COALESCE around SUM gives 0 instead of NULL when nothing
            // matches.
            return "(SELECT CAST(COALESCE(SUM(r.MATCOUNT), 0) AS SIGNED) FROM RequestMaterial r WHERE r.MATERIALNO = q.MATERIALNO" + (plant ? " AND r.WERKSNO = q.WERKSNO" : "")
                + " AND r.REQUESTDATE >= COALESCE(" + from + ", r.REQUESTDATE) AND r.REQUESTDATE < COALESCE(" + to + ", r.REQUESTDATE + INTERVAL 1 SECOND))";
        }

        private static string Window(ReportWhere w, string begin, string end, string n)
        {
            string b = w.P(Day(begin, 0)), e = w.P(Day(end, 1)), mine = Sum(b, e, true), all = Sum(b, e, false);
            // QUOTEn is this plant's share in percent, rounded to two decimals. For example, 30 of
            // 120 requested in the window gives ROUND(100*30/120, 2) = 25.00. When all plants
            // together requested 0, the share is the text '0' rather than a division by zero.
            return ", CONCAT(COALESCE(" + w.P(begin) + ", ''), '~', COALESCE(" + w.P(end) + ", '')) AS DATE" + n + ", " + mine + " AS MENGE" + n
                + ", CASE WHEN " + all + " = 0 THEN '0' ELSE ROUND(100 * " + mine + " / " + all + ", 2) END AS QUOTE" + n;
        }

        private static string Select(InterchangeableRequest c, ReportWhere w)
        {
            // WEEKS sums this plant's requests from midnight six days before today with no upper
            // bound, which covers today plus the six days before it.
            return "SELECT q.QUOTAID AS BESIID, q.MATERIALID, q.MATERIALNO, q.MATERIALNAME, q.WERKSNO, q.LIFNR, q.QUOTE, q.MENGE"
                + Window(w, c.CREATEDATEBEGIN1, c.CREATEDATEEND1, "1") + Window(w, c.CREATEDATEBEGIN2, c.CREATEDATEEND2, "2")
                + ", " + Sum(w.P(DateTime.Today.AddDays(-6)), "NULL", true) + " AS WEEKS FROM QuoTa q";
        }

        private static string Query(InterchangeableRequest c, out ReportWhere w)
        {
            // The select is built first, and its window bounds go into w as parameters. The key
            // filters are added to the same w afterwards.
            w = new ReportWhere();
            string select = Select(c, w);
            w.Eq("q.MATERIALID", c.MATERIALID).Like("q.MATERIALNO", c.MATERIALNO).Like("q.WERKSNO", c.WERKSNO).Like("q.LIFNR", c.LIFNR);
            return select;
        }

        public DataResult<DataPage> InterchangeableRequestBLL_GetList(InterchangeableRequest condition, DataPage page)
        {
            return ReportWhere.Result(() => { ReportWhere w; string s = Query(condition, out w); return w.Page(page, s, "q.MATERIALNO, q.WERKSNO, q.LIFNR"); });
        }

        public DataTable InterchangeableRequestBLL_GetExportData(InterchangeableRequest condition)
        {
            ReportWhere w; string s = Query(condition, out w);
            return w.All(s, "q.MATERIALNO, q.WERKSNO, q.LIFNR");
        }
    }
}
