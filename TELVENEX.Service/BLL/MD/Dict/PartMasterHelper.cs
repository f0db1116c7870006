using System;
using System.Collections.Generic;
using System.Linq;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Small pieces the part-master BLL classes (categories, quotas, source list, carts, fixtures) share.</summary>
    internal static class PartMasterHelper
    {
        /// <summary>The signed-in user, for CREATEUSER/UPDATEUSER.</summary>
        public static string User()
        {
            return AccountController.GetLoginInfo().UserName;
        }

        /// <summary>The keys of a posted selectKey ("k1:k2"), blanks left out.</summary>
        public static List<string> Keys(string selectKey)
        {
            return (selectKey ?? "").Split(new[] { ':', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).Where(k => k != "").ToList();
        }

        /// <summary>Adds to extra the condition from &lt;= column &lt; to + 1 day for the dates given (search ranges).</summary>
        public static string Range(string extra, List<object> args, string column, string from, string to)
        {
            DateTime d;
            if (DateTime.TryParse(from, out d)) { extra += " AND t." + column + " >= @p" + args.Count; args.Add(d.Date); }
            if (DateTime.TryParse(to, out d)) { extra += " AND t." + column + " < @p" + args.Count; args.Add(d.Date.AddDays(1)); }
            return extra;
        }

        /// <summary>Runs fill on each row of the page (to set display texts) and stores the rows back.</summary>
        public static QMFrameWork.Data.DataPage Each<T>(QMFrameWork.Data.DataPage page, Action<T> fill)
        {
            List<T> rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<T>>(page.Result.ToString());
            rows.ForEach(fill);
            page.Result = QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(rows);
            return page;
        }

        /// <summary>A sync answer: IsSuccess and the message shown on the list page.</summary>
        public static DataResult<int> Synced(int count, string msg, bool ok = true)
        {
            return new DataResult<int>() { IsSuccess = ok, Result = count, Msg = msg };
        }

        /// <summary>
        /// Runs an import: row(item, 1-based index) returns null when the row was inserted, "" when
        /// it was updated, otherwise the error text of that row.
        /// </summary>
        public static DataResult<ImportMessage> Import<T>(List<T> list, Func<T, int, string> row)
        {
            DataResult<ImportMessage> result = new DataResult<ImportMessage>() { Result = new ImportMessage() };
            try
            {
                for (int i = 0; i < (list ?? new List<T>()).Count; i++)
                {
                    string error = row(list[i], i + 1);
                    if (error == null) result.Result.insertNum++;
                    else if (error == "") result.Result.updateNum++;
                    else { result.Result.failureNum++; result.Result.Errors.Add(new RowError() { Key = i + 1, Value = error }); }
                }
                result.IsSuccess = result.Result.failureNum == 0;
                result.Msg = result.MsgCode = "导入完成";
            }
            catch (Exception ex)
            {
                result.Ex = ex;
            }
            return result;
        }
    }
}
