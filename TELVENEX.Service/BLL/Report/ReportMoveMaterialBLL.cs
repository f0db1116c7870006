/*
 * Selects the StoragDynamic movement rows with old and new bin, line, warehouse and plant. The
 * query is wrapped as alias t under the shared filter for a paged list and a full export.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>移库记录: the relocations of StoragDynamic (all its rows but the stock-in "3" and stock-out "4" records).</summary>
    public class ReportMoveMaterialBLL
    {
        /// <summary>
        /// COALESCE keeps rows with a null status. A bare NOT IN on NULL would drop them. USERDES
        /// falls back to UPDATEUSER when CREATEUSER is null.
        /// </summary>
        private const string Select = "SELECT d.STOCKINFOID ID, d.MATHU, d.MATERIALNO, d.MATERIALID, d.LINEID, d.LINENO, d.NEWLINEID, d.NEWLINENO, d.OLDBINID, d.OLDBINNO,"
            + " d.OLDBINNAME, d.NEWBINID, d.NEWBINNO, d.NEWBINNAME, d.CORPID, d.CORPCODE, d.CORPNAME, d.NEWCORPID, d.NEWCORPCODE, d.NEWCORPNAME, d.WERKSID, d.WERKSNO,"
            + " d.NEWWERKSID, d.NEWWERKSNO, d.MATCOUNT, d.CREATEUSER, COALESCE(d.CREATEUSER, d.UPDATEUSER) USERDES, d.CREATEDATE CREATESTAMP,"
            + " DATE_FORMAT(d.CREATEDATE, '%Y-%m-%d %H:%i:%s') CREATEDATE, d.DYNAMICSTATUS FROM StoragDynamic d WHERE COALESCE(d.DYNAMICSTATUS, '') NOT IN ('3', '4')";

        /// <summary>
        /// CREATESTAMP is the raw timestamp used for the range, while the text fields are filtered
        /// by their alias names.
        /// </summary>
        private static StockReportFilter Filter(MoveMaterialInfo c)
        {
            return new StockReportFilter().From("t.CREATESTAMP", c.CREATEDATEBEGIN).To("t.CREATESTAMP", c.CREATEDATEEND)
                .Fields(c, "MATHU", "MATERIALNO", "OLDBINNO", "NEWBINNO", "LINENO", "NEWLINENO", "CORPCODE", "NEWCORPCODE", "WERKSNO", "NEWWERKSNO", "USERDES", "DYNAMICSTATUS");
        }

        public DataResult<DataPage> MoveMaterial_GetList(MoveMaterialInfo c, DataPage page)
        {
            // ID, which is STOCKINFOID, breaks ties between equal creation times.
            return ReportWhere.Result(() => Filter(c).Page(Select, page, "t.CREATESTAMP DESC, t.ID"));
        }

        public DataTable MoveMaterial_ExportExcel(MoveMaterialInfo c)
        {
            return Filter(c).Table(Select, "t.CREATESTAMP DESC, t.ID");
        }
    }
}
