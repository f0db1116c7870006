using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity.Report;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 看板状态监控: each requested kanban (RequestMaterial) with its stock item (Stock, same MATHU):
    /// who requested, stocked in and issued it, and when. DataArea (0/1/2) names the current or an
    /// archive database; only the current one exists here, so every level reads it.
    /// </summary>
    public class KanbanMonitorQueryBLL
    {
        private const string Select = "SELECT s.STOCKINFOID, r.MATHU, r.MATERIALNO, r.REQUESTUSER, r.REQUESTDATE AS REQUESDATETTIME, s.CREATEUSER AS STOCKINUSER, s.CREATETIME AS STOCKINDATE,"
            + " s.OUTSTORAGEBINUSER AS OUTSROCKUSER, s.OUTSTORAGEBINDATE, r.WERKSNO AS DELIVERY_WERKS, r.WORKSTATIONNO AS SXWZ, r.PLACEDISNO AS DESCRIBE_SITE, r.LIFNR_MAKE, r.CARRIER,"
            + " r.MATCOUNT, r.EBELN, r.PROVIDEBATCH AS BATCH FROM RequestMaterial r LEFT JOIN Stock s ON s.MATHU = r.MATHU";

        private static ReportWhere Where(KanbanMonitorCondi c)
        {
            return new ReportWhere().Like("r.MATHU", c.MATHU).Like("r.MATERIALNO", c.MATERIALNO).Like("r.REQUESTUSER", c.REQUESTUSER)
                .Like("r.WERKSNO", c.DELIVERY_WERKS).Like("r.WORKSTATIONNO", c.SXWZ).Like("r.PLACEDISNO", c.DESCRIBE_SITE).Like("r.LIFNR_MAKE", c.LIFNR_MAKE)
                .Like("r.CARRIER", c.CARRIER).Eq("r.MATCOUNT", c.MATCOUNT).Like("r.EBELN", c.EBELN).Like("r.PROVIDEBATCH", c.BATCH).Eq("s.STOCKINFOID", c.STOCKINFOID)
                .From("r.REQUESTDATE", c.REQUESTDATE1).To("r.REQUESTDATE", c.REQUESTDATE2);
        }

        public DataResult<DataPage> KanbanMonitorQueryBLL_GetList(KanbanMonitorCondi condition, DataPage page)
        {
            return ReportWhere.Result(() => Where(condition).Page(page, Select, "r.REQUESTDATE DESC, r.MATHU"));
        }

        public DataTable KanbanMonitorQueryBLL_GetExportData(KanbanMonitorCondi condition)
        {
            return Where(condition).All(Select, "r.REQUESTDATE DESC, r.MATHU");
        }
    }
}
