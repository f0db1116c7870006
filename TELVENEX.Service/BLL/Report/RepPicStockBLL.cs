/*
 * The three workload reports each call Count with their own table and their own user and time
 * columns. Each list method maps the DataTable returned by its export method to item objects.
 * Count builds one grouped query per call.
 */
using System.Collections.Generic;
using System.Data;
using TELVENEX.Report.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 人员工作负荷: per user of one warehouse the count of stock items stocked in (Stock.CREATEUSER,
    /// CREATETIME), issued (OUTSTORAGEBINUSER, OUTSTORAGEBINDATE) or requested (RequestMaterial
    /// REQUESTUSER, REQUESTDATE) within the dates, most first.
    /// </summary>
    public class RepPicStockBLL
    {
        private static DataTable Count(string table, string user, string time, string corpId, string begin, string end)
        {
            // Rows without a user are left out, so no NULL group appears. The date range applies
            // to the same time column that marks the activity being counted.
            ReportWhere w = new ReportWhere().Eq("t.CORPID", corpId).From("t." + time, begin).To("t." + time, end).And("t." + user + " IS NOT NULL");
            // GROUP BY is appended straight onto the condition text, so it must come after the
            // last condition; any condition added later would land behind it.
            w.Sql += " GROUP BY t." + user;
            // AMOUNT DESC puts the busiest user first, and equal counts are ordered by user name.
            // For example, three stock-ins by one user and one by another give rows of 3 and then
            // 1.
            return w.All("SELECT t." + user + " AS USERNAME, COUNT(*) AS AMOUNT FROM " + table + " t", "AMOUNT DESC, USERNAME");
        }

        public List<RepPicStockInItem> queryRepPicStockInList_000(RepPicStockIn c) { return EntityStore<RepPicStockInItem>.ToList(queryRepPicStockInList_001(c)); }
        public DataTable queryRepPicStockInList_001(RepPicStockIn c) { return Count("Stock", "CREATEUSER", "CREATETIME", c.CORPID, c.CREATEDATEBEGIN, c.CREATEDATEEND); }

        public List<RepPicStockOutItem> RepPicStockOutList(RepPicStockOut c) { return EntityStore<RepPicStockOutItem>.ToList(GetRepPicStockOut(c)); }
        public DataTable GetRepPicStockOut(RepPicStockOut c) { return Count("Stock", "OUTSTORAGEBINUSER", "OUTSTORAGEBINDATE", c.CORPID, c.CREATEDATEBEGIN, c.CREATEDATEEND); }

        public List<RepPicStockRequestItem> SELECT_REPPICSTOCKREQUESTSUM(RepPicStockRequest c) { return EntityStore<RepPicStockRequestItem>.ToList(SELECT_REPPICSTOCKREQUESTSUMEXPORT(c)); }
        public DataTable SELECT_REPPICSTOCKREQUESTSUMEXPORT(RepPicStockRequest c) { return Count("RequestMaterial", "REQUESTUSER", "REQUESTDATE", c.CORPID, c.CREATEDATEBEGIN, c.CREATEDATEEND); }
    }
}
