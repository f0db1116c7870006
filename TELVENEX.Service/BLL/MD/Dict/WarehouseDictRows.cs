using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using TELVENEX.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// Shared steps of the MD master-data functions: keys from a selectKey, save with
    /// audit fields, export of the selected or matching rows, import by a business key.
    /// </summary>
    internal static class WarehouseDictRows
    {
        public static string[] Keys(string selectKey)
        {
            return (selectKey ?? "").Split(':', ',').Select(k => k.Trim()).Where(k => k != "").ToArray();
        }

        public static object Get(object item, string name)
        {
            PropertyInfo p = item.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return p == null ? null : p.GetValue(item, null);
        }

        public static void Set(object item, string name, object value)
        {
            PropertyInfo p = item.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p != null && p.CanWrite) p.SetValue(item, value, null);
        }

        /// <summary>Inserts item under a new key (empty key) or updates the row of its key, keeping the row's creation fields.</summary>
        public static void Save<T>(T item, string keyColumn) where T : new()
        {
            Set(item, "UPDATEDATE", DateTime.Now);
            if (string.IsNullOrEmpty((string)Get(item, keyColumn)))
            {
                Set(item, keyColumn, Guid.NewGuid().ToString());
                Set(item, "CREATEDATE", DateTime.Now);
                if (string.IsNullOrEmpty(Get(item, "FLGDEL") as string)) Set(item, "FLGDEL", "0");
                EntityStore<T>.Insert(item);
                return;
            }
            T old = EntityStore<T>.Get(keyColumn, Get(item, keyColumn));
            if (old == null) throw new KeyNotFoundException("记录不存在：" + Get(item, keyColumn));
            foreach (string c in new[] { "CREATEDATE", "CREATEUSER", "FLGDEL" })
                if (Get(item, c) == null || (Get(item, c) is DateTime && (DateTime)Get(item, c) == DateTime.MinValue)) Set(item, c, Get(old, c));
            EntityStore<T>.Update(item, keyColumn);
        }

        /// <summary>The rows matching filter; when its key field holds selected keys (joined by ':'), only those rows.</summary>
        public static DataTable Export<T>(T filter, string keyColumn, string orderBy) where T : new()
        {
            string[] keys = Keys(Get(filter, keyColumn) as string);
            Set(filter, keyColumn, null);
            string extra = keys.Length == 0 ? "" : "AND t." + EntityStore<T>.Column(keyColumn) + " IN (" + string.Join(", ", keys.Select((k, i) => "@p" + i)) + ")";
            return EntityStore<T>.Query(filter, orderBy, extra, keys);
        }

        /// <summary>
        /// Imports rows: check gives a row's error (and may fill derived fields), find its existing
        /// row (updated with the row's filled fields) or null (inserted). Errors keyed by 1-based row.
        /// </summary>
        public static DataResult<ImportMessage> Import<T>(List<T> rows, string keyColumn, Func<T, string> check, Func<T, T> find) where T : new()
        {
            DataResult<ImportMessage> r = new DataResult<ImportMessage>() { Result = new ImportMessage() };
            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    string error = check(rows[i]);
                    if (error != null) { r.Result.Errors.Add(new RowError() { Key = i + 1, Value = error }); r.Result.failureNum++; continue; }
                    T old = find(rows[i]);
                    if (old == null) { Set(rows[i], keyColumn, null); Save(rows[i], keyColumn); r.Result.insertNum++; continue; }
                    foreach (string c in EntityStore<T>.Columns)
                    {
                        object v = Get(rows[i], c);
                        if (v == null || (v is string && (string)v == "") || (v is int && (int)v == 0) || v is DateTime) continue;
                        Set(old, c, v);
                    }
                    Save(old, keyColumn);
                    r.Result.updateNum++;
                }
                r.IsSuccess = r.Result.failureNum == 0;
                r.Msg = r.MsgCode = "导入成功";
            }
            catch (Exception ex)
            {
                r.Ex = ex;
            }
            return r;
        }

        /// <summary>The first row whose columns equal the values given in pairs (column, value, ...).</summary>
        public static T FindBy<T>(params object[] pairs) where T : new()
        {
            List<object> args = new List<object>();
            string where = "";
            for (int i = 0; i < pairs.Length; i += 2)
            {
                where += (where == "" ? " WHERE " : " AND ") + EntityStore<T>.Column((string)pairs[i]) + " = @p" + args.Count;
                args.Add(pairs[i + 1]);
            }
            return EntityStore<T>.ToList(QMFrameWork.Data.DataFactory.Query("SELECT * FROM " + EntityStore<T>.Table + where, args.ToArray())).FirstOrDefault();
        }
    }
}
