/*
 * Reports the C-pack forms by grouping picking demands on their form id. The page and header
 * queries share one grouped select; the detail query returns each demand of one form as a line.
 * Demands not yet bound to a form are left out.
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
    /// Packaging in/out statistics (包装入库进出统计表, PrintRepCpackMatController): the C-pack forms
    /// (CPACKFORMID) of the picking demands in CpackMatInfo, one row per form, and their lines.
    /// </summary>
    public class RepCpackMatBLL
    {
        /// <summary>
        /// Each form is one group. MIN picks a single value per header column; MAX(PRINTDATE) is
        /// the latest print of the form's lines. OLDCOPRID supplies CORPID, and CPUSERNO and
        /// PRINTUSERNO fill several user fields.
        /// </summary>
        private const string Form = "SELECT t.CPACKFORMID, MIN(t.WERKSID) AS WERKSID, MIN(t.WERKSNO) AS WERKSNO, MIN(t.WERKSNAME) AS WERKSNAME, MIN(t.OLDCOPRID) AS CORPID, MIN(t.OLDCORPCODE) AS CORPCODE, "
            + "MIN(t.OLDCORPNAME) AS CORPNAME, MIN(t.REQUESTCORPID) AS TOCORPID, MIN(t.REQUESTCORPCODE) AS TOCORPCODE, MAX(t.PRINTDATE) AS UPDATEDATE, MIN(t.CPUSERNO) AS CPUSR, MIN(t.CPUSERNO) AS CPUSERNAME, "
            + "MIN(t.PRINTUSERNO) AS UPDATEUSER, MIN(t.PRINTUSERNO) AS UPDATEUSERNAME, MIN(t.PRINTUSERNO) AS UPDATEUSERNO, MIN(t.CPACKPLACEID) AS CPACKPLACEID, MIN(t.CPACKPLACENO) AS CPACKPLACENO, "
            + "MIN(t.CPACKPLACENAME) AS CPACKPLACENAME, MIN(t.LINEID) AS LINEID, MIN(t.`LINENO`) AS `LINENO`, MIN(t.LINENAME) AS LINENAME, MIN(t.REQUESTTIME) AS REQUESTTIME FROM CpackMatInfo t";

        /// <summary>One page of the forms having a line that matches the plant, part, line, warehouse, station and request days given.</summary>
        public DataResult<DataPage> RepCpackMat_GetRepCpackMatPagingList(RepCpackMatInfo info, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                List<object> args = new List<object>();
                // Only demands already bound to a form take part.
                string where = " WHERE IFNULL(t.CPACKFORMID, '') <> ''";
                // The warehouse filter info.CORPID is matched against OLDCOPRID.
                foreach (KeyValuePair<string, string> f in new Dictionary<string, string> { { "WERKSID", info.WERKSID }, { "MATERIALID", info.MATERIALID }, { "LINEID", info.LINEID }, { "OLDCOPRID", info.CORPID }, { "CPACKPLACEID", info.CPACKPLACEID } })
                {
                    if (string.IsNullOrEmpty(f.Value)) continue;
                    where += " AND t." + f.Key + " = @p" + args.Count;
                    args.Add(f.Value);
                }
                // The bounds are sent as 'yyyy-MM-dd' text. The end is the day after the given day
                // and is exclusive, so all of the end day counts.
                if (!string.IsNullOrEmpty(info.RECEIVEEDTIMEBEGIN)) { where += " AND t.REQUESTTIME >= @p" + args.Count; args.Add(DateTime.Parse(info.RECEIVEEDTIMEBEGIN).ToString("yyyy-MM-dd")); }
                if (!string.IsNullOrEmpty(info.RECEIVEEDTIMEEND)) { where += " AND t.REQUESTTIME < @p" + args.Count; args.Add(DateTime.Parse(info.RECEIVEEDTIMEEND).AddDays(1).ToString("yyyy-MM-dd")); }
                // The filters act on lines before grouping. A form appears when any line matches,
                // and its MIN/MAX header values come only from the matching lines. The sort uses
                // the grouped aliases.
                result.Result = DataFactory.QueryPage(page, Form + where + " GROUP BY t.CPACKFORMID", "REQUESTTIME DESC, CPACKFORMID", args.ToArray());
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }

        /// <summary>The form's header.</summary>
        public RepCpackMatInfo RepCpackMat_GetRepCpackMatPagingById(string CPACKFORMID)
        {
            // The header aggregates every line of the form. An id with no bound demands throws.
            RepCpackMatInfo info = EntityStore<RepCpackMatInfo>.ToList(DataFactory.Query(Form + " WHERE t.CPACKFORMID = @p0 GROUP BY t.CPACKFORMID", CPACKFORMID ?? "")).FirstOrDefault();
            if (info == null) throw new Exception("包装单不存在：" + CPACKFORMID);
            return info;
        }

        /// <summary>The form's lines.</summary>
        public List<RepCpackMatInfo> RepCpackMat_GetRepCpackMatDetail(string CPACKFORMID)
        {
            // Each demand is one line, and its CPREQUESTID serves as the item id. LIFNR_MAKE is
            // always empty.
            return EntityStore<RepCpackMatInfo>.ToList(DataFactory.Query("SELECT t.CPACKFORMID, t.CPREQUESTID AS CPACKFORMITEMID, t.MATERIALID, t.MATERIALNO, t.MATERIALNAME, t.WPACKAGETYPE, t.MATCOUNT, t.OLDBINID, t.OLDBINNO, t.REQUESTTIME, "
                + "'' AS LIFNR_MAKE, t.PRINTDATE AS UPDATEDATE, t.PRINTUSERNO AS UPDATEUSER, t.PRINTUSERNO AS UPDATEUSERNAME FROM CpackMatInfo t WHERE t.CPACKFORMID = @p0 ORDER BY t.MATERIALNO, t.CPREQUESTID", CPACKFORMID ?? ""));
        }
    }
}
