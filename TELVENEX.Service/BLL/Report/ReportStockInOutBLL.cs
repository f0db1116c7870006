/*
 * Lists and exports stock movements from StoragDynamic, limited to the DYNAMICSTATUS code passed
 * as type. StockReportFilter wraps the SELECT as a subquery t, so conditions and the order use its
 * aliases, such as CREATESTAMP, the raw timestamp kept beside the formatted CREATEDATE text. The
 * list catches errors into its result, while the export lets them propagate. QueryStockIO and its
 * export only forward to these two.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>入库信息查询 / 出库查询: the stock movements of StoragDynamic of one DynamicTypeEnum code ("3" stock-in, "4" stock-out).</summary>
    public class ReportStockInOutBLL
    {
        /// <summary>
        /// CREATEUSER appears three times: under its own name, as CREATEUSERNO, which the filter
        /// matches with LIKE, and as OPUSER.
        /// </summary>
        private const string Select = "SELECT d.STOCKINFOID ID, d.STOCKINFOID, d.MATHU, d.MATERIALNO, d.MATERIALID, d.CORPID, d.CORPCODE, d.CORPNAME, d.WERKSID, d.WERKSNO,"
            + " d.LINEID, d.LINENO, d.BATCH, d.LIFNR_MAKE, d.NEWBINID, d.NEWBINNO, d.DYNAMICSTATUS, d.WORKSTATIONNO, d.CREATEUSER, d.CREATEUSER CREATEUSERNO, d.CREATEUSER OPUSER,"
            + " d.CREATEDATE CREATESTAMP, DATE_FORMAT(d.CREATEDATE, '%Y-%m-%d %H:%i:%s') CREATEDATE, d.MATCOUNT FROM StoragDynamic d";

        private static StockReportFilter Filter(StockInOutInfo c, string type)
        {
            // A single CREATEDATE gives both bounds, so a bare day selects that whole day; it adds
            // to the begin/end range when both are filled. Fields matches names ending in ID
            // exactly and the rest, NEWBINNO and CREATEUSERNO among them, by substring.
            StockReportFilter f = new StockReportFilter().Eq("t.DYNAMICSTATUS", type).From("t.CREATESTAMP", c.CREATEDATEBEGIN).To("t.CREATESTAMP", c.CREATEDATEEND)
                .From("t.CREATESTAMP", c.CREATEDATE).To("t.CREATESTAMP", c.CREATEDATE)
                .Fields(c, "MATHU", "MATERIALID", "LINEID", "CORPID", "WERKSID", "LIFNR_MAKE", "BATCH", "NEWBINNO", "CREATEUSERNO", "WORKSTATIONNO");
            // A code is matched by substring only when its id is empty, so an id chosen from a
            // list wins over typed code text.
            if (string.IsNullOrEmpty(c.CORPID)) f.Like("t.CORPCODE", c.CORPCODE);
            if (string.IsNullOrEmpty(c.WERKSID)) f.Like("t.WERKSNO", c.WERKSNO);
            if (string.IsNullOrEmpty(c.MATERIALID)) f.Like("t.MATERIALNO", c.MATERIALNO);
            if (string.IsNullOrEmpty(c.LINEID)) f.Like("t.LINENO", c.LINENO);
            return f;
        }

        public DataResult<DataPage> RP_STOCKIN_LIST(StockInOutInfo c, DataPage page, string type)
        {
            // Newest movements come first, and ID orders movements with the same timestamp.
            return ReportWhere.Result(() => Filter(c, type).Page(Select, page, "t.CREATESTAMP DESC, t.ID"));
        }

        public DataTable RP_STOCKIN_EXPORT(StockInOutInfo c, string type)
        {
            return Filter(c, type).Table(Select, "t.CREATESTAMP DESC, t.ID");
        }

        public DataResult<DataPage> QueryStockIO(StockInOutInfo c, DataPage page, string type)
        {
            return RP_STOCKIN_LIST(c, page, type);
        }

        public DataTable QueryStockIOExport(StockInOutInfo c, string type)
        {
            return RP_STOCKIN_EXPORT(c, type);
        }
    }
}
