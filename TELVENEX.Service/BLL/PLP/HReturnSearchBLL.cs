/*
 * Builds one SQL text and its argument list for both the paged search and the export, so both
 * apply the same filters and the same newest-first order with ID as the tie-break.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// The goods-return search (退货信息检索, HReturnSearchController) on table ReturnSearchInfo: text
    /// fields match in part, the ids exactly, the creation date within CREATEDATEBEGIN..CREATEDATEEND (days).
    /// </summary>
    public class HReturnSearchBLL
    {
        private static string Sql(ReturnSearchInfo info, List<object> args)
        {
            // The date bounds are copied out and then nulled on the caller's object before Where
            // reads it, so they are used only in the day range built below. The caller's object
            // keeps them null afterwards.
            string begin = info.CREATEDATEBEGIN, end = info.CREATEDATEEND;
            info.CREATEDATEBEGIN = info.CREATEDATEEND = null;
            string where = EntityStore<ReturnSearchInfo>.Where(info, args, "MATERIALID", "BINID", "CORPID", "ID");
            // Each added parameter is named after the current argument count, so its name matches
            // its position. For example, if Where added two arguments (@p0, @p1), the begin bound
            // becomes @p2.
            if (!string.IsNullOrEmpty(begin)) { where += " AND t.CREATEDATE >= @p" + args.Count; args.Add(DateTime.Parse(begin).Date); }
            // The end bound is exclusive and falls at midnight after the end day, so all of that
            // day counts. DateTime.Parse throws on unreadable text: GetList returns that in Ex,
            // while the export lets it propagate.
            if (!string.IsNullOrEmpty(end)) { where += " AND t.CREATEDATE < @p" + args.Count; args.Add(DateTime.Parse(end).Date.AddDays(1)); }
            return "SELECT t.* FROM ReturnSearchInfo t" + where;
        }

        public DataResult<DataPage> HReturnSearch_GetList(ReturnSearchInfo info, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                List<object> args = new List<object>();
                result.Result = DataFactory.QueryPage(page, Sql(info, args), "t.CREATEDATE DESC, t.ID", args.ToArray());
                result.IsSuccess = true;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }

        public DataTable HReturnSearch_GetExportData(ReturnSearchInfo info)
        {
            List<object> args = new List<object>();
            return DataFactory.Query(Sql(info, args) + " ORDER BY t.CREATEDATE DESC, t.ID", args.ToArray());
        }
    }
}
