/*
 * Builds a date-only query range that ends today and starts a chosen number of days away from
 * today.
 */
using System;
using System.Web;
using TELVENEX.Common.Web.Models;

namespace TELVENEX.PLP.Web.Common
{
    public class ReportHelper
    {
        public QueryTimeRangeModel GetQueryTimeRange(double value)
        {
            QueryTimeRangeModel timeRange = new QueryTimeRangeModel();
            timeRange.EndDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Adding a negative value moves the start back. For example, -7 makes BeginDate seven
            // days before EndDate, while a positive value puts it after EndDate.
            timeRange.BeginDate = DateTime.Now.AddDays(value).ToString("yyyy-MM-dd");
            return timeRange;
        }
    }
}
