/*
 * Converts between ADO.NET data and lists of T by reflection, matching each public property of T
 * to a column with the same name. The FillModel overloads read rows into new T instances. The
 * DataSet overloads pick one table and pass it to the DataTable overload, while the DataRow
 * overload builds a single object. FillDataSet wraps FillDataTable, which gets its column schema
 * from CreateData and then copies each object's property values into a new row. Null or empty
 * input gives null rather than an empty collection, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;

namespace TELVENEX.PLP.Web.Common
{
    public class ModelHandler<T> where T : new()
    {
        /// <summary>
        /// DataSet转换为模型对象
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<T> FillModel(DataSet ds)
        {
            // Only the first table is read, and a first table with no rows gives null just as a
            // missing one does.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            return FillModel(ds.Tables[0]);
        }

        /// <summary>
        /// DataSet转换为模型对象
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public List<T> FillModel(DataSet ds, int index)
        {
            // The Tables.Count <= index check guards the lookup, so index 2 on a DataSet with two
            // tables returns null instead of throwing.
            if (ds == null || ds.Tables.Count <= index || ds.Tables[index].Rows.Count == 0)
                return null;
            return FillModel(ds.Tables[index]);
        }

        /// <summary>
        /// DataTable转为T类型数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<T> FillModel(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }

            List<T> modelList = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                // Every public property of T needs a column with the same name, or row[...]
                // throws. The cell value is assigned without conversion, so the column's type must
                // fit the property's type.
                foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
                {
                    // DBNull is turned into null here, so a database NULL leaves a reference-type
                    // property null.
                    model.GetType().GetProperty(propertyInfo.Name).SetValue(model, row[propertyInfo.Name] == DBNull.Value ? null : row[propertyInfo.Name], null);
                }
                modelList.Add(model);
            }
            return modelList;
        }

        /// <summary>
        /// DataRow转换为模型对象
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public T FillModel(DataRow dr)
        {
            if (dr == null)
            {
                return default(T);
            }

            T model = new T();
            foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
            {
                model.GetType().GetProperty(propertyInfo.Name).SetValue(model, dr[propertyInfo.Name], null);
            }
            return model;
        }

        /// <summary>
        /// List<T>转换为DataTable
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public DataSet FillDataSet(List<T> modelList)
        {
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }

            var ds = new DataSet
            {
                Tables =
                { 
                    FillDataTable(modelList)
                }
            };
            return ds;
        }

        /// <summary>
        /// 泛型集合转为dataTable
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public DataTable FillDataTable(List<T> modelList)
        {
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }

            // The columns come from T's properties, so every row added below fills the same set of
            // columns in the same way.
            var dt = CreateData(modelList[0]);

            foreach (var model in modelList)
            {
                var dataRow = dt.NewRow();
                foreach (var propertyInfo in typeof(T).GetProperties())
                {
                    // A null property value is stored as DBNull.Value, the marker DataRow cells
                    // use for missing data.
                    dataRow[propertyInfo.Name] = propertyInfo.GetValue(model, null) ?? DBNull.Value;
                }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }

        /// <summary>
        ///  根据实体类得到表结构
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private DataTable CreateData(T model)
        {
            var dataTable = new DataTable(typeof(T).Name);
            foreach (var propertyInfo in typeof(T).GetProperties())
            {
                // Nullable property types are reduced to their underlying type because DataColumn
                // does not accept Nullable<T>. An int? property therefore gives an int column, and
                // FillDataTable stores its nulls as DBNull.
                dataTable.Columns.Add(new DataColumn(propertyInfo.Name, Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType));
            }
            return dataTable;
        }
    }
}
