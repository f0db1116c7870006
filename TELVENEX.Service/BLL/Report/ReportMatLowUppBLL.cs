using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 零件高低储报警: the parts whose stock in a warehouse (Stock: HUS boxes, QTY pieces) is below their low level (LOWUPFLAG "L")
    /// or above their high level ("U", when one is set) of MatLowerUpper; the levels count boxes.
    /// </summary>
    public class ReportMatLowUppBLL
    {
        internal const string LowUp = "SELECT y.*, CASE WHEN y.HUS < y.LOWERNUMBER THEN 'L' WHEN y.UPPERNUMBER > 0 AND y.HUS > y.UPPERNUMBER THEN 'U' END LOWUPFLAG FROM ("
            + "SELECT l.MATLUID, l.MATERIALID, l.MATERIALNO, COALESCE(l.MATERIALNAME, m.MATERIALNAME) MATERIALNAME, l.CORPID, l.CORPCODE, l.CORPNAME,"
            + " l.WERKSID, l.WERKSNO, l.WERKSNAME, l.LINEID, l.LINENO, l.LINENAME, l.LOWERNUMBER, l.UPPERNUMBER, DATE_FORMAT(l.ALERTTIME, '%Y-%m-%d %H:%i:%s') ALERTTIME,"
            + " m.SORTNAME, s.BINID, b.BINNO, b.BINNAME, b.AREACODE, b.CARGOTYPE, COALESCE(s.HUS, 0) HUS, COALESCE(s.QTY, 0) QTY"
            + " FROM MatLowerUpper l LEFT JOIN Material m ON m.MATERIALID = l.MATERIALID"
            + " LEFT JOIN (SELECT MATERIALID, CORPID, COUNT(*) HUS, SUM(MATCOUNT) QTY, MIN(BINID) BINID FROM Stock GROUP BY MATERIALID, CORPID) s ON s.MATERIALID = l.MATERIALID AND s.CORPID = l.CORPID"
            + " LEFT JOIN StorageBin b ON b.BINID = s.BINID WHERE COALESCE(l.FLGDEL, '0') <> '1') y";

        private const string Select = "SELECT a.*, CAST(a.HUS AS CHAR) HUSUM, CAST(CASE a.LOWUPFLAG WHEN 'L' THEN a.LOWERNUMBER ELSE a.UPPERNUMBER END AS CHAR) ALERTNUM,"
            + " CASE a.LOWUPFLAG WHEN 'L' THEN CAST(a.LOWERNUMBER - a.HUS AS CHAR) END LOWNUM, CASE a.LOWUPFLAG WHEN 'U' THEN CAST(a.HUS - a.UPPERNUMBER AS CHAR) END UPNUM"
            + " FROM (" + LowUp + ") a WHERE a.LOWUPFLAG IS NOT NULL";

        private static StockReportFilter Filter(MatLowUppInfo c)
        {
            return new StockReportFilter().Fields(c, "MATERIALNO", "CORPCODE", "WERKSNO", "LINENO", "BINNO", "AREACODE", "MATERIALID", "CORPID", "WERKSID", "LINEID")
                .Eq("t.LOWUPFLAG", c.LOWUPFLAG).In("t.MATLUID", c.MATLUID);
        }

        public DataResult<DataPage> GetMatLowUpp(MatLowUppInfo c, DataPage page)
        {
            c.MATLUID = null;
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.CORPCODE, t.MATERIALNO, t.MATLUID"));
        }

        /// <summary>The alarms matching c; MATLUID holds the ':' joined keys of the ticked rows ("" = all).</summary>
        public DataTable getOutExcelMatLowUpp(MatLowUppInfo c)
        {
            return Filter(c).Table(Select, "t.CORPCODE, t.MATERIALNO, t.MATLUID");
        }
    }
}
