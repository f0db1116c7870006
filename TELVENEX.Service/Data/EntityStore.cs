using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;

namespace TELVENEX.Service.Data
{
    /// <summary>
    /// Stores entities of type T in the table named after T, one column per property that the
    /// table has. The BLL service functions call it; every value goes in as a parameter.
    /// </summary>
    public static class EntityStore<T> where T : new()
    {
        private static string[] columns;

        public static string Table { get { return typeof(T).Name; } }

        /// <summary>The table's columns that T has as properties.</summary>
        public static string[] Columns
        {
            get
            {
                if (columns == null)
                {
                    DataTable dt = DataFactory.Query("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0 ORDER BY ORDINAL_POSITION", Table);
                    if (dt.Rows.Count == 0) throw new InvalidOperationException("Table not found: " + Table);
                    HashSet<string> props = new HashSet<string>(typeof(T).GetProperties().Select(p => p.Name), StringComparer.OrdinalIgnoreCase);
                    columns = dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).Where(props.Contains).ToArray();
                }
                return columns;
            }
        }

        private static object Value(T item, string column)
        {
            object v = typeof(T).GetProperty(column, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(item, null);
            if (v is DateTime && (DateTime)v == DateTime.MinValue) return null;
            return v;
        }

        /// <summary>
        /// The WHERE clause of filter: each filled string column is matched with LIKE, each column
        /// named in exact with "=". extra is added as it is, with its own @p values following args.
        /// </summary>
        public static string Where(T filter, List<object> args, params string[] exact)
        {
            string where = " WHERE 1=1";
            if (filter == null) return where;
            foreach (string c in Columns)
            {
                PropertyInfo p = typeof(T).GetProperty(c, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p.PropertyType != typeof(string)) continue;
                string v = (string)p.GetValue(filter, null);
                if (string.IsNullOrEmpty(v)) continue;
                bool eq = exact.Contains(c, StringComparer.OrdinalIgnoreCase);
                where += " AND t." + c + (eq ? " = @p" : " LIKE @p") + args.Count;
                args.Add(eq ? v : "%" + v + "%");
            }
            return where;
        }

        /// <summary>Rows as entities.</summary>
        public static List<T> ToList(DataTable dt)
        {
            return JsonConvertHelper.GetDeserialize<List<T>>(JsonConvertHelper.GetSerializes(dt));
        }

        /// <summary>One page of the rows matching filter (see Where), plus the condition extra, in order.</summary>
        public static DataPage Page(T filter, DataPage page, string orderBy, string extra = "", params object[] extraArgs)
        {
            List<object> args = new List<object>();
            string where = Where(filter, args);
            where += Shift(extra, args.Count);
            args.AddRange(extraArgs);
            return DataFactory.QueryPage(page, "SELECT t.* FROM " + Table + " t" + where, orderBy, args.ToArray());
        }

        /// <summary>All rows matching filter and extra, in order, as a table (exports).</summary>
        public static DataTable Query(T filter, string orderBy, string extra = "", params object[] extraArgs)
        {
            List<object> args = new List<object>();
            string where = Where(filter, args) + Shift(extra, args.Count);
            args.AddRange(extraArgs);
            return DataFactory.Query("SELECT t.* FROM " + Table + " t" + where + " ORDER BY " + orderBy, args.ToArray());
        }

        /// <summary>Renumbers @p0, @p1, ... of extra to follow count parameters already given.</summary>
        private static string Shift(string extra, int count)
        {
            if (string.IsNullOrEmpty(extra)) return "";
            return " " + System.Text.RegularExpressions.Regex.Replace(extra, @"@p(\d+)", m => "@p" + (int.Parse(m.Groups[1].Value) + count));
        }

        /// <summary>The rows whose column equals value.</summary>
        public static List<T> Find(string column, object value)
        {
            return ToList(DataFactory.Query("SELECT * FROM " + Table + " WHERE " + Column(column) + " = @p0", value));
        }

        /// <summary>The row whose key column equals key, or default when there is none.</summary>
        public static T Get(string keyColumn, object key)
        {
            return Find(keyColumn, key).FirstOrDefault();
        }

        /// <summary>Whether another row than the one keyed exceptKey has column = value.</summary>
        public static bool Exists(string column, object value, string keyColumn, object exceptKey)
        {
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM " + Table + " WHERE " + Column(column) + " = @p0 AND (" + Column(keyColumn) + " <> @p1 OR @p1 IS NULL)", value, exceptKey)) > 0;
        }

        public static void Insert(T item)
        {
            string[] cols = Columns;
            DataFactory.Execute("INSERT INTO " + Table + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")",
                cols.Select(c => Value(item, c)).ToArray());
        }

        /// <summary>Updates every column but the key of the row keyed by item's key; the count of rows changed.</summary>
        public static int Update(T item, string keyColumn)
        {
            string[] cols = Columns.Where(c => !c.Equals(keyColumn, StringComparison.OrdinalIgnoreCase)).ToArray();
            List<object> args = cols.Select(c => Value(item, c)).ToList();
            args.Add(Value(item, Column(keyColumn)));
            return DataFactory.Execute("UPDATE " + Table + " SET " + string.Join(", ", cols.Select((c, i) => c + " = @p" + i)) + " WHERE " + Column(keyColumn) + " = @p" + cols.Length, args.ToArray());
        }

        /// <summary>Deletes the rows whose key is one of keys; the count deleted.</summary>
        public static int Delete(string keyColumn, IEnumerable<string> keys)
        {
            int n = 0;
            foreach (string key in keys.Where(k => !string.IsNullOrEmpty(k)))
                n += DataFactory.Execute("DELETE FROM " + Table + " WHERE " + Column(keyColumn) + " = @p0", key);
            return n;
        }

        /// <summary>A column name of the table, checked, so that no text from outside reaches the SQL.</summary>
        public static string Column(string name)
        {
            string c = Columns.FirstOrDefault(x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (c == null) throw new ArgumentException("No column " + name + " in " + Table);
            return c;
        }
    }
}
