/*
 * Checks, for each imported part, which delivery lines the storage bins of the chosen warehouse
 * and plant serve for it. A bin counts when the part is its own MATERIALNO or is listed for it in
 * MaterialStorageBin, it is not flagged deleted, and it has a LINEID. The whole result is built in
 * memory, one row per usable list entry, and then cut to the requested page. RecordCount is
 * therefore the number of entries kept, not a database count.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 工位物料路线校验: for each imported part (wscmList "WERKSNO:MATERIALNO,...") the delivery routes
    /// of the storage bins (StorageBin, and the parts kept in them, MaterialStorageBin) of the chosen
    /// warehouse (CORPID) and plant (AREAID, the plant list's id): route A, route B, and whether any exists.
    /// </summary>
    public class WorkStorageCheckBLL
    {
        public DataPage WorkStorageCheckBLL_GetList(WorkStorageCheck condition, DataPage page)
        {
            List<WorkStorageCheck> rows = new List<WorkStorageCheck>();
            // Entries without a colon are dropped, and the split is at the first colon with no
            // trimming. For example "1000:ABC" gives plant text "1000" and part "ABC", while
            // "1000:" is skipped below.
            foreach (string item in (condition.wscmList ?? "").Split(',').Where(s => s.Contains(":")))
            {
                // The plant text is only copied into the result; the bin query filters on AREAID
                // instead.
                string werks = item.Substring(0, item.IndexOf(':')), no = item.Substring(item.IndexOf(':') + 1);
                if (no.Length == 0) continue;
                // Both {0} in the second condition name the single parameter holding no. The Eq
                // tests drop out when CORPID or AREAID is empty.
                ReportWhere w = new ReportWhere().And("(b.FLGDEL IS NULL OR b.FLGDEL <> '1') AND b.LINEID IS NOT NULL")
                    .And("(b.MATERIALNO = {0} OR EXISTS (SELECT 1 FROM MaterialStorageBin s WHERE s.BINID = b.BINID AND s.MATERIALNO = {0}))", no)
                    .Eq("b.CORPID", condition.CORPID).Eq("b.WERKSID", condition.AREAID);
                // Lines are distinct and ordered by LINENO. The first becomes route A and the
                // second route B; any further lines are not shown.
                DataTable lines = w.All("SELECT DISTINCT b.LINEID, b.LINENO FROM StorageBin b", "b.LINENO");
                // LIMIT 1 takes one Material row if several share the number. An unknown number
                // leaves MATERIALID and MATERIALNAME null.
                DataTable mat = DataFactory.Query("SELECT MATERIALID, MATERIALNAME FROM Material WHERE MATERIALNO = @p0 LIMIT 1", no);
                WorkStorageCheck r = new WorkStorageCheck
                {
                    CORPID = condition.CORPID, CORPCODE = condition.CORPCODE, AREAID = condition.AREAID, AREACODE = condition.AREACODE, WERKSNO = werks, MATERIALNO = no,
                    MATERIALID = mat.Rows.Count > 0 ? mat.Rows[0][0] as string : null, MATERIALNAME = mat.Rows.Count > 0 ? mat.Rows[0][1] as string : null,
                    YESORNO = lines.Rows.Count > 0 ? "是" : "否"
                };
                if (lines.Rows.Count > 0) { r.MAINALINEID = lines.Rows[0][0] as string; r.MAINALINENO = lines.Rows[0][1] as string; }
                if (lines.Rows.Count > 1) { r.MAINBLINEID = lines.Rows[1][0] as string; r.MAINBLINENO = lines.Rows[1][1] as string; }
                rows.Add(r);
            }
            // Paging defaults to 15 rows and page 1 when unset. For example, page 2 of size 15
            // skips 15 rows and takes the next 15.
            int size = page.PageSize > 0 ? page.PageSize : 15, index = page.PageIndex > 0 ? page.PageIndex : 1;
            page.RecordCount = rows.Count;
            // Result holds only the current page, serialized as JSON.
            page.Result = JsonConvertHelper.GetSerializes(rows.Skip((index - 1) * size).Take(size).ToList());
            return page;
        }
    }
}
