using System;
using System.Collections.Generic;
using System.Linq;

namespace TELVENEX.Report.BLL
{
    /// <summary>The WHERE conditions of the stock and kanban reports: each filled criterion adds one parameterized test.</summary>
    internal class StockReportFilter
    {
        public readonly List<object> Args = new List<object>();
        public string Sql = " WHERE 1=1";

        private StockReportFilter Add(string cond, object v) { Sql += " AND " + cond.Replace("@p", "@p" + Args.Count); Args.Add(v); return this; }

        public StockReportFilter Eq(string col, string v) { return string.IsNullOrEmpty(v) ? this : Add(col + " = @p", v.Trim()); }
        public StockReportFilter Like(string col, string v) { return string.IsNullOrEmpty(v) ? this : Add(col + " LIKE @p", "%" + v.Trim() + "%"); }

        /// <summary>col on or after the day/time text v.</summary>
        public StockReportFilter From(string col, string v) { DateTime d; return DateTime.TryParse(v, out d) ? Add(col + " >= @p", d) : this; }

        /// <summary>col before the end of the day v (a date), or up to the time v (a date with time).</summary>
        public StockReportFilter To(string col, string v)
        {
            DateTime d;
            if (!DateTime.TryParse(v, out d)) return this;
            return d.TimeOfDay == TimeSpan.Zero ? Add(col + " < @p", d.AddDays(1)) : Add(col + " <= @p", d);
        }

        /// <summary>col is one of the ':' or ',' separated keys; no test when keys is empty.</summary>
        public StockReportFilter In(string col, string keys)
        {
            string[] ks = (keys ?? "").Split(new[] { ':', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray();
            if (ks.Length == 0) return this;
            Sql += " AND " + col + " IN (" + string.Join(", ", ks.Select((k, i) => "@p" + (Args.Count + i))) + ")";
            Args.AddRange(ks);
            return this;
        }

        public StockReportFilter Raw(string cond) { Sql += " AND " + cond; return this; }
    }
}
