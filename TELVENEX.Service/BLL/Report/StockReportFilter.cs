using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;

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

        /// <summary>For each named string property of e that is filled: "=" for an ...ID key, LIKE otherwise, on the column t.name.</summary>
        public StockReportFilter Fields(object e, params string[] names)
        {
            foreach (string n in names)
            {
                string v = e == null ? null : e.GetType().GetProperty(n).GetValue(e, null) as string;
                if (n.EndsWith("ID")) Eq("t." + n, v); else Like("t." + n, v);
            }
            return this;
        }

        /// <summary>One page of the rows of select (columns named as the entity's properties) that pass the filter.</summary>
        public DataPage Page(string select, DataPage page, string orderBy)
        {
            return DataFactory.QueryPage(page, "SELECT * FROM (" + select + ") t" + Sql, orderBy, Args.ToArray());
        }

        /// <summary>All rows of select that pass the filter (exports).</summary>
        public DataTable Table(string select, string orderBy)
        {
            return DataFactory.Query("SELECT * FROM (" + select + ") t" + Sql + " ORDER BY " + orderBy, Args.ToArray());
        }
    }
}
