/*
 * Reads and writes the sample user table UserInfo1 for any entity type derived from UserInfo1.
 * Each method builds its SQL from the shared column list and passes values as positional
 * parameters @p0, @p1, … to DataFactory, in the order the placeholders are numbered. Where turns a
 * filter's filled text fields into LIKE conditions and appends their values to a list the caller
 * owns, so the export and the paged list share one filter. Import looks each row up by user name
 * and sends it to Insert or Update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.PLP.Entity.Example;

namespace TELVENEX.PLP.BLL.Example
{
    /// <summary>The sample users (table UserInfo1) for the entity type each app names.</summary>
    public class UserManageBLL1<T> where T : UserInfo1, new()
    {
        private const string Columns = "UserID, UserName, UserDes, Sex, OrganID, Age, PostInfo, BirthDate, Remark, CreateTime, UpdateTime";

        /// <summary>The WHERE clause of the filled text fields of filter (a LIKE match each).</summary>
        internal static string Where(UserInfo1 filter, List<object> args)
        {
            // 1=1 lets every added condition start with AND, and a filter with no filled field
            // yields just this clause.
            string where = " WHERE 1=1";
            // A null filter adds no conditions, so every row matches.
            if (filter == null) return where;
            // Only these five text fields can be filtered; Age, BirthDate and the two times never
            // are.
            foreach (KeyValuePair<string, string> f in new Dictionary<string, string>() { { "UserName", filter.UserName }, { "UserDes", filter.UserDes }, { "Sex", filter.Sex }, { "OrganID", filter.OrganID }, { "PostInfo", filter.PostInfo } })
            {
                if (string.IsNullOrEmpty(f.Value)) continue;
                where += " AND " + f.Key + " LIKE @p" + args.Count;
                // The value is wrapped in % on both sides, so the match is a substring match.
                args.Add("%" + f.Value + "%");
            }
            return where;
        }

        public T Get(T keyOnly)
        {
            // Only keyOnly.UserID is read.
            DataTable dt = DataFactory.Query("SELECT " + Columns + " FROM UserInfo1 WHERE UserID = @p0", keyOnly.UserID);
            if (dt.Rows.Count == 0) throw new KeyNotFoundException("用户不存在：" + keyOnly.UserID);
            // The table goes through a JSON round trip into a list of T, so columns map to
            // properties by name; the first row is returned.
            return JsonConvertHelper.GetDeserialize<List<T>>(JsonConvertHelper.GetSerializes(dt))[0];
        }

        public void Insert(T info)
        {
            // Any UserID the caller set is replaced by a new GUID.
            info.UserID = Guid.NewGuid().ToString();
            // CreateTime and UpdateTime share one value.
            info.CreateTime = info.UpdateTime = DateTime.Now;
            // BirthDate goes through Date, so an unset value is stored as NULL.
            DataFactory.Execute("INSERT INTO UserInfo1 (" + Columns + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                info.UserID, info.UserName, info.UserDes, info.Sex, info.OrganID, info.Age, info.PostInfo, Date(info.BirthDate), info.Remark, info.CreateTime, info.UpdateTime);
        }

        public void Update(T info)
        {
            // CreateTime is not in the SET list, so the stored value stays.
            info.UpdateTime = DateTime.Now;
            // @p0 is the key, so the arguments start with UserID even though the SET clause begins
            // at @p1.
            int n = DataFactory.Execute("UPDATE UserInfo1 SET UserName = @p1, UserDes = @p2, Sex = @p3, OrganID = @p4, Age = @p5, PostInfo = @p6, BirthDate = @p7, Remark = @p8, UpdateTime = @p9 WHERE UserID = @p0",
                info.UserID, info.UserName, info.UserDes, info.Sex, info.OrganID, info.Age, info.PostInfo, Date(info.BirthDate), info.Remark, info.UpdateTime);
            // No affected row means no user has that key.
            if (n == 0) throw new KeyNotFoundException("用户不存在：" + info.UserID);
        }

        /// <summary>Deletes the users whose keys are given.</summary>
        public void Delete(string[] keys, T template)
        {
            // Empty keys are skipped, and each remaining key is a separate DELETE.
            foreach (string key in keys.Where(k => !string.IsNullOrEmpty(k)))
                DataFactory.Execute("DELETE FROM UserInfo1 WHERE UserID = @p0", key);
        }

        /// <summary>The users matching filter, for the Excel export.</summary>
        public DataTable GetExportData(T filter)
        {
            List<object> args = new List<object>();
            return DataFactory.Query("SELECT " + Columns + " FROM UserInfo1" + Where(filter, args) + " ORDER BY UserName", args.ToArray());
        }

        /// <summary>Saves imported rows: a row whose user name is known updates that user, any other row is a new user.</summary>
        public void Import(IEnumerable<T> rows)
        {
            foreach (T info in rows)
            {
                // When no row matches, the result converts to an empty string, which sends the row
                // to Insert. A null user name is matched as empty text, and with several equal
                // names LIMIT 1 picks one.
                info.UserID = Convert.ToString(DataFactory.Scalar("SELECT UserID FROM UserInfo1 WHERE UserName = @p0 LIMIT 1", info.UserName ?? ""));
                // A matched user keeps its key, and Update leaves its CreateTime as stored.
                if (string.IsNullOrEmpty(info.UserID)) Insert(info); else Update(info);
            }
        }

        private static object Date(DateTime value)
        {
            // DateTime.MinValue is the default of an unset DateTime and becomes a null parameter.
            return value == DateTime.MinValue ? (object)null : value;
        }
    }

    /// <summary>
    /// Non-generic variant bound to the PLP entity; it adds the paged list.
    /// </summary>
    public class UserManageBLL1 : UserManageBLL1<UserInfo1>
    {
        /// <summary>One page of the users matching filter.</summary>
        public DataPage ExampleUserManageBLL1_GetList(UserInfo1 filter, DataPage page)
        {
            List<object> args = new List<object>();
            // The column list is spelled out because Columns is private to the generic base. Pages
            // are sorted by UserName, then UserID.
            return DataFactory.QueryPage(page, "SELECT " + "UserID, UserName, UserDes, Sex, OrganID, Age, PostInfo, BirthDate, Remark, CreateTime, UpdateTime" + " FROM UserInfo1" + Where(filter, args), "UserName, UserID", args.ToArray());
        }
    }
}

namespace TELVENEX.MD.BLL.Example
{
    /// <summary>
    /// The MD and Report variants bind the generic class to their own UserInfo1 types and add
    /// nothing.
    /// </summary>
    public class UserManageBLL1 : TELVENEX.PLP.BLL.Example.UserManageBLL1<TELVENEX.MD.Entity.Example.UserInfo1> { }
}

namespace TELVENEX.Report.BLL.Example
{
    public class UserManageBLL1 : TELVENEX.PLP.BLL.Example.UserManageBLL1<TELVENEX.Report.Entity.Example.UserInfo1> { }
}
