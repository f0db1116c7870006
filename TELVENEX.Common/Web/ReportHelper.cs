using System;
using TELVENEX.Common.Web.Models;

namespace TELVENEX.Common.Web
{
    /// <summary>Default values of the report pages.</summary>
    public class ReportHelper
    {
        /// <summary>
        /// The default date range of a query: EndDate today and BeginDate today plus value days
        /// (-2 is two days back), both "yyyy-MM-dd".
        /// </summary>
        public QueryTimeRangeModel GetQueryTimeRange(double value)
        {
            QueryTimeRangeModel range = new QueryTimeRangeModel();
            range.EndDate = DateTime.Now.ToString("yyyy-MM-dd");
            range.BeginDate = DateTime.Now.AddDays(value).ToString("yyyy-MM-dd");
            return range;
        }
    }
}
