/*
 * Reports stock held in the Stock table, one row per handling unit, joined to Material for the
 * part name and part type. The list and its Excel export share one grouped query that collapses
 * handling units into one line per part, warehouse, plant, line and bin. The detail query returns
 * the individual handling units of such a line. Both queries get their WHERE from the same Filter,
 * whose conditions sit between the FROM text and the GROUP BY or ORDER BY, so criteria pick
 * handling units before they are counted and summed.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Report.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 库存报表: the stock (Stock, one row per handling unit) summed per part, warehouse, plant, line and bin, its handling units
    /// (detail), and the master-data lookups of the detail page. The part type is Material.SORTTYPE (a 1-char code) on the list,
    /// or its label on the detail page (LC/CKD/自制件 = MATSORTNO 01/02/03).
    /// </summary>
    public class ReportStockExistBLL
    {
        /// <summary>
        /// The LEFT JOIN keeps stock rows whose part is missing from Material; their name and sort
        /// columns come back null, so any part-type criterion, which tests m columns, excludes
        /// them.
        /// </summary>
        private const string From = " FROM Stock s LEFT JOIN Material m ON m.MATERIALID = s.MATERIALID";
        /// <summary>
        /// BOXCOUNT is the number of handling units in a group and MATCOUNT their summed quantity,
        /// both returned as text; the codes are wrapped in MIN because only the ids are grouped.
        /// </summary>
        private const string Group = "SELECT s.MATERIALID, MIN(s.MATERIALNO) MATERIALNO, m.MATERIALNAME, CAST(COUNT(*) AS CHAR) BOXCOUNT, m.MATSORTNO, m.SORTNAME,"
            + " s.CORPID, MIN(s.CORPCODE) CORPCODE, s.WERKSID, MIN(s.WERKSNO) WERKSNO, s.LINEID, MIN(s.LINENO) LINENO, s.BINID, MIN(s.BINNO) BINNO,"
            + " CAST(SUM(s.MATCOUNT) AS CHAR) MATCOUNT" + From;
        /// <summary>
        /// The Material columns are listed here because the SELECT shows them without an aggregate.
        /// </summary>
        private const string GroupBy = " GROUP BY s.MATERIALID, s.CORPID, s.WERKSID, s.LINEID, s.BINID, m.MATERIALNAME, m.MATSORTNO, m.SORTNAME";
        private const string Detail = "SELECT s.MATHU, s.DYNAMICSTATUS STATUS, CAST(s.MATCOUNT AS CHAR) MATCOUNT, s.BATCH, DATE_FORMAT(s.CREATETIME, '%Y-%m-%d %H:%i:%s') CREATEDATE,"
            + " s.MATERIALNO, s.MATERIALID, s.CORPCODE, s.CORPID, s.WERKSNO, s.WERKSID, s.LINENO, s.LINEID, s.BINNO, s.BINID" + From;

        /// <summary>
        /// Each filled criterion becomes one parameterized test and an empty one adds nothing, so
        /// with no criteria the report covers all stock. Status is matched as a substring, and a
        /// date that does not parse is silently dropped rather than reported.
        /// </summary>
        private static StockReportFilter Filter(string materialId, string corpId, string werksId, string lineId, string binId, string status, string sortType, string begin, string end)
        {
            StockReportFilter f = new StockReportFilter().Eq("s.MATERIALID", materialId).Eq("s.CORPID", corpId).Eq("s.WERKSID", werksId).Eq("s.LINEID", lineId)
                .Eq("s.BINID", binId).Like("s.DYNAMICSTATUS", status).From("s.CREATETIME", begin).To("s.CREATETIME", end);
            // A sortType that is one of the three detail-page labels becomes its MATSORTNO code,
            // for example "CKD" gives m.MATSORTNO = '02'. Any other text, such as the list's
            // one-character code, is compared with m.SORTTYPE, and an empty one adds no test.
            Dictionary<string, string> labels = new Dictionary<string, string>() { { "LC", "01" }, { "CKD", "02" }, { "自制件", "03" } };
            if (!string.IsNullOrEmpty(sortType) && labels.ContainsKey(sortType)) f.Eq("m.MATSORTNO", labels[sortType]);
            else f.Eq("m.SORTTYPE", sortType);
            return f;
        }

        private static StockReportFilter Filter(StockExistInfo c)
        {
            return Filter(c.MATERIALID, c.CORPID, c.WERKSID, c.LINEID, c.BINID, c.DYNAMICSTATUS, c.SORTTYPE, c.CREATEDATEBEGIN, c.CREATEDATEEND);
        }

        public DataResult<DataPage> StockExistGetList(StockExistInfo c, DataPage page)
        {
            // Any error of the query, a failing criterion included, is caught by
            // ReportWhere.Result and returned in Ex with IsSuccess left false.
            return ReportWhere.Result(() =>
            {
                StockReportFilter f = Filter(c);
                // The order columns are the SELECT's aliases, so rows sort by the shown codes
                // rather than by the grouped ids.
                return DataFactory.QueryPage(page, Group + f.Sql + GroupBy, "MATERIALNO, CORPCODE, WERKSNO, LINENO, BINNO", f.Args.ToArray());
            });
        }

        public DataTable StockExistExportExcel(StockExistInfo c)
        {
            StockReportFilter f = Filter(c);
            // This is the list query without paging; unlike the list, an exception here reaches
            // the caller.
            return DataFactory.Query(Group + f.Sql + GroupBy + " ORDER BY MATERIALNO, CORPCODE, WERKSNO, LINENO, BINNO", f.Args.ToArray());
        }

        public List<StockExistDetailInfo> StockExistGetDetailList(StockExistDetailInfo c)
        {
            // Builds the same table as the detail export and turns its rows into entities through
            // EntityStore.ToList.
            return EntityStore<StockExistDetailInfo>.ToList(StockExistExportStockExistDetail(c));
        }

        /// <summary>The handling units of one stock line; indate/enddate (or CREATEDATEBEGIN/END) bound their stock time.</summary>
        public DataTable StockExistExportStockExistDetail(StockExistDetailInfo c)
        {
            // ?? falls back only on null, so an empty indate still replaces CREATEDATEBEGIN and
            // then adds no bound. An end given as a bare day, or as a day at 00:00:00, includes
            // that whole day.
            StockReportFilter f = Filter(c.MATERIALID, c.CORPID, c.WERKSID, c.LINEID, c.BINID, c.DYNAMICSTATUS, c.SORTTYPE, c.indate ?? c.CREATEDATEBEGIN, c.enddate ?? c.CREATEDATEEND);
            // Oldest handling units come first, and MATHU orders units stored at the same time.
            return DataFactory.Query(Detail + f.Sql + " ORDER BY s.CREATETIME, s.MATHU", f.Args.ToArray());
        }

        // Lookups by key for the detail page's header; an unknown key gives an empty record (blank header field).
        public Material GetMaterial(Material key) { return EntityStore<Material>.Get("MATERIALID", key.MATERIALID) ?? new Material(); }
        /// <summary>
        /// Each lookup passes its key name through EntityStore.Column, which matches it
        /// case-insensitively against the table's columns, so WerksId reaches the SQL in the
        /// column's own spelling.
        /// </summary>
        public Factory GetFactoryById(Factory key) { return EntityStore<Factory>.Get("WerksId", key.WerksId) ?? new Factory(); }
        public StorageBin GetStorageBin(StorageBin key) { return EntityStore<StorageBin>.Get("BINID", key.BINID) ?? new StorageBin(); }
        public Corp GetDictLgort(Corp key) { return EntityStore<Corp>.Get("CORPID", key.CORPID) ?? new Corp(); }
        public Line GetLine(Line key) { return EntityStore<Line>.Get("LINEID", key.LINEID) ?? new Line(); }
    }
}
