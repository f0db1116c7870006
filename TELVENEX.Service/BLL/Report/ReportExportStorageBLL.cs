/*
 * Reads ReportExportStorageInfo through a shared filter. The list method pages it and the export
 * method returns all rows, both sorted newest first.
 */
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>看板出库结算查询: the goods-issue settlement records (ReportExportStorageInfo) by the search and sync date.</summary>
    public class ReportExportStorageBLL
    {
        /// <summary>
        /// Selects the table as it is, so the filter names its real columns through the t alias.
        /// </summary>
        private const string Select = "SELECT t.* FROM ReportExportStorageInfo t";

        /// <summary>
        /// Text fields are matched with Like, only MATNRID is matched exactly, and CREATEDATE is
        /// bounded by the BEGIN/END pair.
        /// </summary>
        private static ReportWhere Where(ReportExportStorageInfo c)
        {
            return new ReportWhere().Like("t.R3GIN", c.R3GIN).Eq("t.MATNRID", c.MATNRID).Like("t.MATNR", c.MATNR).Like("t.WERKS", c.WERKS).Like("t.LIFNR_MAKE", c.LIFNR_MAKE)
                .Like("t.CHARG", c.CHARG).Like("t.RKWB2", c.RKWB2).Like("t.SAREA", c.SAREA).Like("t.STATUS", c.STATUS)
                .From("t.CREATEDATE", c.CREATEDATEBEGIN).To("t.CREATEDATE", c.CREATEDATEEND);
        }

        public DataResult<DataPage> ReportExportStorage_GetList(ReportExportStorageInfo condition, DataPage page)
        {
            // CHUKUID breaks ties between equal CREATEDATE values, which keeps paging stable.
            return ReportWhere.Result(() => Where(condition).Page(page, Select, "t.CREATEDATE DESC, t.CHUKUID"));
        }

        public DataTable ReportExportStorage_GetExportData(ReportExportStorageInfo condition)
        {
            return Where(condition).All(Select, "t.CREATEDATE DESC, t.CHUKUID");
        }
    }
}
