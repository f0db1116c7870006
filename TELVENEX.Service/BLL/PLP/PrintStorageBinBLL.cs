/*
 * Lists storage bins for label printing, one page at a time, and loads the bins picked for
 * printing. Both use the same select, which joins each bin to its cargo type and skips deleted
 * bins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Print
{
    /// <summary>
    /// Storage-bin labels (PrintStorageBinController): the bins (StorageBin) with the stock type of
    /// their cargo type (CargoType.STOCKTYPE), as listed and as printed.
    /// </summary>
    public class PrintStorageBinBLL
    {
        /// <summary>
        /// CHARCODE repeats BINNO for the label. LINENO is quoted as an identifier.
        /// </summary>
        private const string Bins = "SELECT b.BINID, b.BINNO, b.BINNAME, c.STOCKTYPE, b.CARGOTYPEID, b.CARGOTYPECODE, c.CARGOTYPENAME, b.CORPID, b.CORPNAME, b.CORPCODE, b.LINEID, b.`LINENO`, b.LINENAME, "
            + "b.AREAID, b.AREACODE, b.AREANAME, b.BINNO AS CHARCODE FROM StorageBin b LEFT JOIN CargoType c ON c.CARGOTYPEID = b.CARGOTYPEID WHERE IFNULL(b.FLGDEL, '0') <> '1'";

        /// <summary>One page of the bins of the stock type given, matching the other filled fields (codes in part, ids exactly).</summary>
        public DataResult<DataPage> GetPrintStorageBin(PrintStorageBin filter, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                // The stock-type filter is always applied. A null STOCKTYPE becomes "", which
                // matches only bins whose cargo type has an empty stock type. Because of this
                // condition, bins without a cargo type row drop out despite the LEFT JOIN.
                List<object> args = new List<object>() { filter.STOCKTYPE ?? "" };
                string where = " AND c.STOCKTYPE = @p0";
                // Column names come from these fixed keys; only the values are sent as parameters.
                // Each value is wrapped in '%', so '%' or '_' typed by the user also act as
                // wildcards.
                foreach (KeyValuePair<string, string> f in new Dictionary<string, string> { { "BINNO", filter.BINNO }, { "CORPCODE", filter.CORPCODE }, { "`LINENO`", filter.LINENO }, { "AREACODE", filter.AREACODE }, { "CARGOTYPECODE", filter.CARGOTYPECODE } })
                {
                    if (string.IsNullOrEmpty(f.Value)) continue;
                    where += " AND b." + f.Key + " LIKE @p" + args.Count;
                    args.Add("%" + f.Value + "%");
                }
                foreach (KeyValuePair<string, string> f in new Dictionary<string, string> { { "CORPID", filter.CORPID }, { "LINEID", filter.LINEID }, { "AREAID", filter.AREAID }, { "CARGOTYPEID", filter.CARGOTYPEID } })
                {
                    if (string.IsNullOrEmpty(f.Value)) continue;
                    where += " AND b." + f.Key + " = @p" + args.Count;
                    args.Add(f.Value);
                }
                result.Result = DataFactory.QueryPage(page, Bins + where, "BINNO", args.ToArray());
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }

        /// <summary>The bins of the colon-joined ids, in bin order.</summary>
        public List<PrintStorageBin> GetAutoPrintStorageBinBarc(string ids)
        {
            string[] keys = (ids ?? "").Split(new[] { ':', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (keys.Length == 0) throw new ArgumentException("请选择库位");
            // One parameter is built per key. For example, "a:b" gives IN (@p0, @p1) with the
            // arguments "a" and "b".
            return EntityStore<PrintStorageBin>.ToList(DataFactory.Query(Bins + " AND b.BINID IN (" + string.Join(", ", keys.Select((k, i) => "@p" + i)) + ") ORDER BY b.BINNO", keys.Cast<object>().ToArray()));
        }
    }
}
