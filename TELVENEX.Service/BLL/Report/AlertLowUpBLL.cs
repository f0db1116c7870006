using System;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 高低储报警: the parts below their low level (FLAG "L") or above their high level ("U"; empty = both), as ReportMatLowUppBLL
    /// finds them, with boxes (HUSUM), pieces (STOCKSUM) and pieces per box (SINGLESUM); QueryImport "CORPCODE,MATERIALNO;..."
    /// (an imported list) keeps only those warehouse/part pairs.
    /// </summary>
    public class AlertLowUpBLL
    {
        private const string Select = "SELECT a.MATLUID, a.MATERIALNO, a.MATERIALNAME, a.LINENO, a.CORPCODE, a.BINNO, a.AREACODE, a.SORTNAME, a.CARGOTYPE,"
            + " CAST(a.HUS AS CHAR) HUSUM, CASE WHEN a.HUS > 0 THEN CAST(ROUND(a.QTY / a.HUS) AS CHAR) END SINGLESUM, CAST(a.QTY AS CHAR) STOCKSUM, a.ALERTTIME, a.WERKSNO,"
            + " a.MATERIALID, a.BINID, a.BINNAME, a.LINEID, a.LINENAME, a.CORPID, a.CORPNAME, a.LOWUPFLAG FLAG, a.LOWERNUMBER, a.UPPERNUMBER"
            + " FROM (" + ReportMatLowUppBLL.LowUp + ") a WHERE a.LOWUPFLAG IS NOT NULL";

        private static StockReportFilter Filter(AlertLowUpInfo c)
        {
            StockReportFilter f = new StockReportFilter().Eq("t.FLAG", c.FLAG)
                .Fields(c, "MATERIALNO", "MATERIALNAME", "LINENO", "CORPCODE", "BINNO", "WERKSNO", "MATERIALID", "BINID", "LINEID", "CORPID").In("t.MATLUID", c.SELECTID);
            string[][] pairs = (c.QueryImport ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(',')).Where(p => p.Length == 2).ToArray();
            if (pairs.Length > 0)
            {
                f.Raw("(" + string.Join(" OR ", pairs.Select((p, i) => "(t.CORPCODE = @p" + (f.Args.Count + 2 * i) + " AND t.MATERIALNO = @p" + (f.Args.Count + 2 * i + 1) + ")")) + ")");
                foreach (string[] p in pairs) { f.Args.Add(p[0].Trim()); f.Args.Add(p[1].Trim()); }
            }
            return f;
        }

        public DataResult<DataPage> GetAlertLowUp(AlertLowUpInfo c, DataPage page)
        {
            c.SELECTID = null;
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.CORPCODE, t.MATERIALNO, t.MATLUID"));
        }

        /// <summary>The alarms of c.FLAG; SELECTID holds the ':' joined MATLUIDs of the ticked rows ("" = all).</summary>
        public DataTable ExpAlertLUp(AlertLowUpInfo c)
        {
            return Filter(c).Table(Select, "t.CORPCODE, t.MATERIALNO, t.MATLUID");
        }
    }
}
