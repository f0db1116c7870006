/*
 * Maintains the carriers of the warehouses. Check gathers every problem of a carrier in one pass,
 * keyed by field caption: a missing or duplicate number, a missing name, a negative transport
 * capacity, or an unknown warehouse. It also fills in the warehouse fields. Insert and Update
 * return the joined messages instead of throwing. The import validates the whole sheet first,
 * including numbers repeated within the sheet, and saves nothing unless every row passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.InfoValidate;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>The carriers (承运商, table SendSplr) that drive to a warehouse; a carrier number is unique.</summary>
    public class SendSplrBLL
    {
        /// <summary>The errors of a carrier, by field caption (none when it may be saved).</summary>
        private static Dictionary<string, string> Check(SendSplr s)
        {
            Dictionary<string, string> errors = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(s.SENDSPLRNO)) errors["承运商编号"] = "不能为空";
            else if (EntityStore<SendSplr>.Exists("SENDSPLRNO", s.SENDSPLRNO, "SENDSPLRID", s.SENDSPLRID)) errors["承运商编号"] = "承运商编号已存在：" + s.SENDSPLRNO;
            if (string.IsNullOrEmpty(s.SENDSPLR)) errors["承运商"] = "不能为空";
            if (s.TRANSCAPACITY < 0) errors["运输能力"] = "不能为负数";
            Corp c = StorageDict.Corp(string.IsNullOrEmpty(s.CORPID) ? s.CORPCODE : s.CORPID);
            // The message shows the id when one was given and falls back to the code only when the
            // id is null.
            if (c == null) errors["仓库"] = "仓库不存在：" + (s.CORPID ?? s.CORPCODE);
            else { s.CORPID = c.CORPID; s.CORPCODE = c.CORPCODE; s.CORPNAME = c.CORPNAME; }
            // The update time is set even when there are errors; Insert reuses it as the creation
            // time.
            s.UPDATEDATE = DateTime.Now;
            return errors;
        }

        public DataResult<DataPage> SendSplrBLL_Search(SendSplr filter, DataPage page)
        {
            return StorageDict.Page(() => EntityStore<SendSplr>.Page(filter, page, "SENDSPLRNO"));
        }

        public SendSplr SendSplrBLL_Get(SendSplr keyOnly)
        {
            SendSplr s = EntityStore<SendSplr>.Get("SENDSPLRID", keyOnly.SENDSPLRID);
            if (s == null) throw new KeyNotFoundException("承运商不存在：" + keyOnly.SENDSPLRID);
            return s;
        }

        /// <summary>Not IsSuccess (Msg says why) when the carrier cannot be saved.</summary>
        public DataResult<int> SendSplrBLL_Insert(SendSplr s)
        {
            // Cleared before Check so that any existing carrier with the same number counts as a
            // duplicate.
            s.SENDSPLRID = null;
            Dictionary<string, string> errors = Check(s);
            // Every error text is joined with '；'; for example, an empty number and an empty name
            // give two texts in one message.
            if (errors.Count > 0) return new DataResult<int>() { Msg = string.Join("；", errors.Values) };
            s.SENDSPLRID = Guid.NewGuid().ToString();
            s.FLGDEL = "0";
            s.CREATEDATE = s.UPDATEDATE;
            EntityStore<SendSplr>.Insert(s);
            return new DataResult<int>() { IsSuccess = true, Result = 1 };
        }

        public DataResult SendSplrBLL_Update(SendSplr s)
        {
            SendSplr old = SendSplrBLL_Get(s);
            Dictionary<string, string> errors = Check(s);
            if (errors.Count > 0) return new DataResult() { Msg = string.Join("；", errors.Values) };
            // The creation fields and the delete flag are taken from the stored carrier; a null
            // flag becomes "0".
            s.CREATEDATE = old.CREATEDATE; s.CREATEUSER = old.CREATEUSER; s.CREATEUSERNAME = old.CREATEUSERNAME; s.FLGDEL = old.FLGDEL ?? "0";
            EntityStore<SendSplr>.Update(s, "SENDSPLRID");
            return new DataResult() { IsSuccess = true };
        }

        public DataResult<int> SendSplrBLL_Delete(string selectKey)
        {
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<SendSplr>.Delete("SENDSPLRID", StorageDict.Keys(selectKey)) };
        }

        public DataTable SendSplrBLL_ExportExcel(SendSplr filter)
        {
            return EntityStore<SendSplr>.Query(filter, "SENDSPLRNO");
        }

        /// <summary>
        /// Imports the sheet's carriers (warehouse by code); a carrier number that exists is
        /// updated. Nothing is saved when a row fails: Result then holds each failed row's errors.
        /// </summary>
        public DataResult<List<CheckResult>> SendSplrBLL_Import(DataTable dt)
        {
            DataResult<List<CheckResult>> r = new DataResult<List<CheckResult>>() { Result = new List<CheckResult>() };
            try
            {
                List<SendSplr> rows = dt.ConvertToList<SendSplr>().ToList();
                for (int i = 0; i < rows.Count; i++)
                {
                    // Looking the carrier up by number decides whether the row will be an update,
                    // and gives the row its id so that Check does not report its own number as
                    // taken.
                    SendSplr old = EntityStore<SendSplr>.Get("SENDSPLRNO", rows[i].SENDSPLRNO ?? "");
                    rows[i].SENDSPLRID = old == null ? null : old.SENDSPLRID;
                    Dictionary<string, string> errors = Check(rows[i]);
                    // Only earlier rows are compared, so for the numbers A, B, A only the third
                    // row is marked as repeated; RowIndex is 1-based.
                    if (rows.Take(i).Any(x => x.SENDSPLRNO == rows[i].SENDSPLRNO)) errors["承运商编号"] = "表中重复";
                    if (errors.Count > 0) r.Result.Add(new CheckResult() { RowIndex = i + 1, ErrorInfos = errors });
                }
                if (r.Result.Count > 0) return r;
                int added = 0;
                foreach (SendSplr s in rows)
                    if (s.SENDSPLRID == null) { SendSplrBLL_Insert(s); added++; } else SendSplrBLL_Update(s);
                r.IsSuccess = true;
                // For example, 5 rows of which 2 are new give 新增2条，更新3条.
                r.Msg = "导入成功：新增" + added + "条，更新" + (rows.Count - added) + "条";
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }
    }
}
