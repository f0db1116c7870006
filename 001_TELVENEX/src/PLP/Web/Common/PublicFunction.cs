/*
 * Maps one DataRow onto a new instance of T by reflection, pairing each column of the given
 * DataTable with every public property whose name matches it ignoring case. Int32, Int64, Decimal
 * and DateTime properties get a converted value, which falls back to zero or DateTime.MinValue
 * when the conversion throws. String properties get the cell's text, and any other property gets
 * the raw cell, or a default value for DBNull.
 */
using System;
using System.Reflection;
using System.Data;
using QMFrameWork.Log;

namespace TELVENEX.PLP.Web.Common
{
    public class PublicFunction
    {
        /// <summary>
        /// 将DataRow对象转换为实体对象
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="dt">提供列结构的DataTable</param>
        /// <param name="row">要转换的DataRow</param>
        /// <returns>按列名赋值后的实体对象</returns>
        public static T ConvertToEntity<T>(DataTable dt, DataRow row) where T : new()
        {


            // Column names come from dt, but values are read from row by index i, so row must have
            // the same column order as dt, normally by belonging to it.
            DataColumnCollection col = dt.Columns;
            int count = col.Count;
            T t = new T();
            Type type = t.GetType();
            // A property that matches no column keeps the value set by T's parameterless
            // constructor, and a column that matches no property is ignored.
            PropertyInfo[] propertys = type.GetProperties();
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < propertys.Length; j++)
                {

                    // Names match case-insensitively, so a column USERNAME fills a property
                    // UserName. Each continue only moves to the next property, so the same column
                    // is still compared against the remaining properties.
                    if (col[i].ColumnName.ToLower() == propertys[j].Name.ToLower())
                    {
                        // Only an exact Int32 type matches here; an int? property is not
                        // typeof(Int32) and falls through to the DBNull or raw-value branches
                        // below.
                        if (propertys[j].PropertyType == typeof(System.Int32))
                        {
                            int tmpValue = 0;
                            try
                            {
                                // DBNull makes Convert.ToInt32 throw, and so do text like "12abc"
                                // and numbers out of range; each of these leaves 0.
                                tmpValue = Convert.ToInt32(row[i]);
                            }
                            catch
                            {
                            }
                            propertys[j].SetValue(t, tmpValue, null);
                            continue;
                        }
                        else if (propertys[j].PropertyType == typeof(System.Int64))
                        {
                            long tmpValue = 0;
                            try
                            {
                                tmpValue = Convert.ToInt64(row[i]);
                            }
                            catch
                            {
                            }
                            propertys[j].SetValue(t, tmpValue, null);
                            continue;
                        }
                        else if (propertys[j].PropertyType == typeof(System.Decimal))
                        {
                            decimal tmpValue = decimal.Zero;
                            try
                            {
                                tmpValue = Convert.ToDecimal(row[i]);
                            }
                            catch
                            {
                            }
                            propertys[j].SetValue(t, tmpValue, null);
                            continue;
                        }
                        else if (propertys[j].PropertyType == typeof(System.DateTime))
                        {
                            // A null or invalid date becomes DateTime.MinValue, as the number
                            // types above default to zero.
                            DateTime tmpValue = DateTime.MinValue;
                            try
                            {
                                tmpValue = Convert.ToDateTime(row[i]);
                            }
                            catch
                            {
                            }
                            propertys[j].SetValue(t, tmpValue, null);
                            continue;
                        }
                        else if (propertys[j].PropertyType == typeof(System.String))
                        {
                            // DBNull.ToString() yields an empty string, so a null cell becomes ""
                            // rather than null.
                            propertys[j].SetValue(t, row[i].ToString(), null);
                            continue;
                        }
                        else if (row[i] == DBNull.Value)
                        {
                            // An empty string is assigned for DBNull when the property accepts a string,
                            // otherwise the property's default value is assigned.
                            propertys[j].SetValue(t, propertys[j].PropertyType.IsAssignableFrom(typeof(System.String)) ? (object)"" : null, null);
                            continue;
                        }
                        else
                        {
                            // The cell is passed in unchanged; SetValue throws if its runtime type
                            // can't be assigned to the property, for example an Int32 cell for a
                            // short property.
                            object value = row[i] == DBNull.Value ? null : row[i];
                            propertys[j].SetValue(t, value, null);
                            continue;
                        }

                    }
                }

            }

            return t;

        }


    }
}
