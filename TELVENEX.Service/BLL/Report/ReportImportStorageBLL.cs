/*
 * Pages or exports ReportImportStorageInfo through EntityStore, which filters on the entity's own
 * field values. The CREATEDATE range cannot be expressed that way, so it is built separately as
 * extra SQL with its arguments. Dates must run before Filter, because Filter clears the range
 * values that Dates reads.
 */
using System;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>看板入库结算查询: the SAP goods-receipt sync records (ReportImportStorageInfo).</summary>
    public class ReportImportStorageBLL
    {
        /// <summary>
        /// Builds the range conditions with StockReportFilter, then cuts its leading " WHERE 1=1".
        /// The remaining conditions can then be appended to EntityStore's own WHERE clause, with
        /// args matching their placeholders.
        /// </summary>
        private static string Dates(ReportImportStorageInfo info, out object[] args)
        {
            StockReportFilter f = new StockReportFilter().From("t.CREATEDATE", info.CREATEDATEBEGIN).To("t.CREATEDATE", info.CREATEDATEEND);
            args = f.Args.ToArray();
            return f.Sql.Substring(" WHERE 1=1".Length).Trim();
        }

        /// <summary>
        /// This changes the caller's object. Any later reader of info will see both range fields as
        /// null.
        /// </summary>
        private static ReportImportStorageInfo Filter(ReportImportStorageInfo info)
        {
            // the date range is tested on CREATEDATE; the range texts are not columns
            info.CREATEDATEBEGIN = info.CREATEDATEEND = null;
            return info;
        }

        public DataResult<DataPage> GetReportImportStorageList(ReportImportStorageInfo info, DataPage page)
        {
            // Failures are stored in res.Ex instead of being thrown. The export method below lets
            // them propagate.
            DataResult<DataPage> res = new DataResult<DataPage>();
            try
            {
                object[] args; string extra = Dates(info, out args);
                res.Result = EntityStore<ReportImportStorageInfo>.Page(Filter(info), page, "t.CREATEDATE DESC, t.RUKUID", extra, args);
            }
            catch (Exception ex) { res.Ex = ex; }
            return res;
        }

        public DataTable GetReportImportStorageListToExcel(ReportImportStorageInfo info)
        {
            object[] args; string extra = Dates(info, out args);
            return EntityStore<ReportImportStorageInfo>.Query(Filter(info), "t.CREATEDATE DESC, t.RUKUID", extra, args);
        }
    }
}
