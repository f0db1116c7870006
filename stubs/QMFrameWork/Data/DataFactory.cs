using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace QMFrameWork.Data
{
    /// <summary>
    /// The database behind the BLL code: the connection string named "TELVENEX" in the app's config,
    /// opened through MySqlConnector. Values are passed as parameters @p0, @p1, ... in the given order.
    /// </summary>
    public static class DataFactory
    {
        public static string ConnectionString { get; set; }

        /// <summary>Reads the connection string; with check, opens one connection to prove it works.</summary>
        public static void Configure(bool check)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["TELVENEX"];
            if (setting == null) throw new ConfigurationErrorsException("Connection string TELVENEX is missing.");
            ConnectionString = setting.ConnectionString;
            if (check)
            {
                using (DbConnection conn = CreateConnection()) { }
            }
        }

        public static void Stop()
        {
            MySqlConnection.ClearAllPools();
        }

        public static DbConnection CreateConnection()
        {
            if (ConnectionString == null) throw new InvalidOperationException("DataFactory.Configure has not run.");
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        private static DbCommand CreateCommand(DbConnection conn, string sql, object[] args)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; args != null && i < args.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (DbConnection conn = CreateConnection())
            using (DbCommand cmd = CreateCommand(conn, sql, args))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
        }

        public static int Execute(string sql, params object[] args)
        {
            using (DbConnection conn = CreateConnection())
            using (DbCommand cmd = CreateCommand(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (DbConnection conn = CreateConnection())
            using (DbCommand cmd = CreateCommand(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Fills page with one page of the query's rows (as JSON) and the total row count.
        /// orderBy is the ORDER BY clause written by the caller.
        /// </summary>
        public static DataPage QueryPage(DataPage page, string sql, string orderBy, params object[] args)
        {
            page.RecordCount = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM (" + sql + ") t", args));
            int size = page.PageSize > 0 ? page.PageSize : 15;
            int index = page.PageIndex > 0 ? page.PageIndex : 1;
            DataTable dt = Query(sql + " ORDER BY " + orderBy + " LIMIT " + size + " OFFSET " + ((index - 1) * size), args);
            page.Result = QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(dt);
            return page;
        }
    }

    /// <summary>A page request (PageIndex from 1, PageSize) and its answer (RecordCount, Result as JSON).</summary>
    [Serializable]
    public class DataPage
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string OrderBy { get; set; }
        public int RecordCount { get; set; }
        public object Result { get; set; }
    }

    /// <summary>Creates BLL objects.</summary>
    public static class BLLFactory
    {
        public static T CreateBLL<T>() where T : new()
        {
            return new T();
        }
    }
}
