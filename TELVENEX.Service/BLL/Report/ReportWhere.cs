using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// The WHERE clause of a report query, built from the filled search fields; every value goes
    /// in as a parameter (@p0, @p1, ... in the order added).
    /// </summary>
    internal class ReportWhere
    {
        public string Sql = " WHERE 1=1";
        public List<object> Args = new List<object>();

        /// <summary>The parameter name of v, for values the SELECT part uses.</summary>
        public string P(object v) { Args.Add(v); return "@p" + (Args.Count - 1); }

        public ReportWhere Like(string expr, string v)
        {
            if (!string.IsNullOrEmpty(v)) Sql += " AND " + expr + " LIKE " + P("%" + v.Trim() + "%");
            return this;
        }

        public ReportWhere Eq(string expr, string v)
        {
            if (!string.IsNullOrEmpty(v)) Sql += " AND " + expr + " = " + P(v.Trim());
            return this;
        }

        /// <summary>expr from the date or time v on (a bad date is an error the page shows).</summary>
        public ReportWhere From(string expr, string v)
        {
            if (!string.IsNullOrEmpty(v)) Sql += " AND " + expr + " >= " + P(Date(v));
            return this;
        }

        /// <summary>expr up to v; a date without time includes its whole day.</summary>
        public ReportWhere To(string expr, string v)
        {
            if (string.IsNullOrEmpty(v)) return this;
            DateTime d = Date(v);
            if (v.Trim().Length <= 10) Sql += " AND " + expr + " < " + P(d.AddDays(1));
            else Sql += " AND " + expr + " <= " + P(d);
            return this;
        }

        /// <summary>A condition of its own; its {0}, {1}, ... are the parameters of values.</summary>
        public ReportWhere And(string condition, params object[] values)
        {
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++) names[i] = P(values[i]);
            Sql += " AND " + string.Format(condition, names);
            return this;
        }

        public static DateTime Date(string v)
        {
            DateTime d;
            if (!DateTime.TryParse(v.Trim().Replace('T', ' '), out d)) throw new FormatException("日期格式不正确：" + v);
            return d;
        }

        /// <summary>A whole number of the search (hours, minutes), or def when empty; wrong text is an error.</summary>
        public static int Number(string v, int def)
        {
            if (string.IsNullOrEmpty(v)) return def;
            int n;
            if (!int.TryParse(v.Trim(), out n) || n < 0) throw new FormatException("请输入非负整数：" + v);
            return n;
        }

        public DataPage Page(DataPage page, string select, string orderBy)
        {
            return DataFactory.QueryPage(page, select + Sql, orderBy, Args.ToArray());
        }

        public DataTable All(string select, string orderBy)
        {
            return DataFactory.Query(select + Sql + " ORDER BY " + orderBy, Args.ToArray());
        }

        /// <summary>The page that query gives, or its exception in Ex.</summary>
        public static DataResult<DataPage> Result(Func<DataPage> query)
        {
            DataResult<DataPage> dr = new DataResult<DataPage>();
            try { dr.Result = query(); dr.IsSuccess = true; }
            catch (Exception ex) { dr.Ex = ex; }
            return dr;
        }
    }
}
