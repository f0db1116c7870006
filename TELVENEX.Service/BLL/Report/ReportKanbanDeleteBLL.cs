using System;
using System.Linq;
using QMFrameWork.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>看板删除: the kanban requests (RequestMaterial) not yet deleted, and their deletion (DELREQUESTDATE/DELREQUESTUSER set).</summary>
    public class ReportKanbanDeleteBLL
    {
        private const string Select = "SELECT r.MATHU RequestHU, r.MATERIALNO Material, COALESCE(r.strRequestUser, r.REQUESTUSER) RequestUser, r.REQUESTDATE DATE1,"
            + " DATE_FORMAT(r.REQUESTDATE, '%H:%i:%s') REQUESTTIME, r.WERKSNO Factory, r.CORPCODE Location, r.PLACEDISNO RequestPlace, r.LIFNR_MAKE Supplier,"
            + " r.CARRIER ChunYun, CAST(r.MATCOUNT AS CHAR) RequestNumber FROM RequestMaterial r WHERE r.DELREQUESTDATE IS NULL AND r.MATHU IS NOT NULL";

        /// <summary>One page of the undeleted kanbans; each filled text (barcode, part, user, plant, warehouse, place, supplier, carrier) narrows by LIKE.</summary>
        public DataPage ReportKanbanDeleteBLL_GetList(string requestHU, string material, string requestUser, string factory, string location,
            string requestPlace, string supplier, string chunYun, DataPage page)
        {
            StockReportFilter f = new StockReportFilter().Like("t.RequestHU", requestHU).Like("t.Material", material).Like("t.RequestUser", requestUser)
                .Like("t.Factory", factory).Like("t.Location", location).Like("t.RequestPlace", requestPlace).Like("t.Supplier", supplier).Like("t.ChunYun", chunYun);
            return f.Page(Select, page, "t.DATE1 DESC, t.RequestHU");
        }

        /// <summary>Marks the kanbans of the barcodes deleted by user; the count marked (already deleted ones are left).</summary>
        public int ReportKanbanDeleteBLL_Delete(string[] requestHUs, string user)
        {
            string[] keys = (requestHUs ?? new string[0]).Where(k => !string.IsNullOrWhiteSpace(k)).ToArray();
            if (keys.Length == 0) throw new ArgumentException("请选择要删除的看板。");
            string by = string.IsNullOrEmpty(user) ? null : user.Length > 6 ? user.Substring(0, 6) : user;
            return keys.Sum(k => DataFactory.Execute("UPDATE RequestMaterial SET DELREQUESTDATE = NOW(), DELREQUESTUSER = @p1 WHERE MATHU = @p0 AND DELREQUESTDATE IS NULL", k.Trim(), by));
        }
    }
}
