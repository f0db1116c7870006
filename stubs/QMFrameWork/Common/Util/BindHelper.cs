using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace QMFrameWork.Common.Util
{
    /// <summary>Turns table rows into objects.</summary>
    public static class BindHelper
    {
        /// <summary>
        /// One T per row; each column fills the property of the same name (case ignored), converted
        /// to its type. Columns without a property, and values that do not convert, are left out.
        /// </summary>
        public static IEnumerable<T> ConvertToList<T>(this DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            if (dt == null) return list;
            Dictionary<DataColumn, PropertyInfo> map = new Dictionary<DataColumn, PropertyInfo>();
            foreach (DataColumn col in dt.Columns)
            {
                PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0) map[col] = p;
            }
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (KeyValuePair<DataColumn, PropertyInfo> m in map)
                {
                    object value;
                    if (TryConvert(row[m.Key], m.Value.PropertyType, out value)) m.Value.SetValue(item, value, null);
                }
                list.Add(item);
            }
            return list;
        }

        private static bool TryConvert(object value, Type type, out object result)
        {
            Type inner = Nullable.GetUnderlyingType(type) ?? type;
            result = null;
            if (value == null || value == DBNull.Value || (value is string && ((string)value).Trim() == "" && inner != typeof(string)))
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null) result = Activator.CreateInstance(type);
                return true;
            }
            try
            {
                if (inner.IsInstanceOfType(value)) result = value;
                else if (inner == typeof(string)) result = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : System.Convert.ToString(value);
                else if (inner.IsEnum) result = Enum.Parse(inner, value.ToString().Trim(), true);
                else if (inner == typeof(bool) && value is string) result = ParseBool((string)value);
                else result = System.Convert.ChangeType(value is string ? ((string)value).Trim() : value, inner);
                return true;
            }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
            catch (ArgumentException) { return false; }
        }

        private static bool ParseBool(string s)
        {
            s = s.Trim();
            if (s == "1") return true;
            if (s == "0") return false;
            return bool.Parse(s);
        }
    }
}
