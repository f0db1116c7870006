/*
 * Maintains special quotas per quota line and month: listing, reading, saving, deleting, exporting
 * and importing them. Insert, update and each imported row go through Save, whose checks and write
 * run inside RunChecked; RunChecked turns the returned string into the result code. The other
 * entry points use Run, so an exception ends up in DataResult.Ex instead of propagating. The part,
 * plant and supplier of a saved record are always copied from its quota, overwriting what the
 * client sent. Quota dates are strings and are normalized by Day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// Special quotas (特殊配额, table Zspqa): a month's own validity for one quota line (QuoTa) of a
    /// part, plant and supplier. The dates must lie in the quota's validity, start before end, and a
    /// quota has one special quota per month.
    /// </summary>
    public class ZspqaBLL
    {
        /// <summary>The quota lines whose part number contains materialNo (all when empty), for the quota picker.</summary>
        public List<QuoTa> ZspqaBLL_GetMaterListByQuota(string materialNo)
        {
            // A null or empty materialNo gives the pattern "%%", which matches every part; LIMIT
            // 500 caps the picker.
            List<QuoTa> list = EntityStore<QuoTa>.ToList(DataFactory.Query("SELECT * FROM QuoTa WHERE MATERIALNO LIKE @p0 ORDER BY MATERIALNO, WERKSNO, QUPOS LIMIT 500", "%" + (materialNo ?? "") + "%"));
            foreach (QuoTa q in list)
            {
                q.VDATU = Day(q.VDATU);
                q.BDATU = Day(q.BDATU);
            }
            return list;
        }

        public DataResult<DataPage> GetZspqaList(Zspqa filter, DataPage page)
        {
            // An exception from paging or from Texts lands in Ex, and IsSuccess stays false.
            return Run(() => Texts(EntityStore<Zspqa>.Page(filter, page, "MATERIALNO, WERKSNO, LIFNR, MONTH")));
        }

        public DataResult<Zspqa> GetZspqaModel(Zspqa keyOnly)
        {
            return Run(() =>
            {
                Zspqa z = EntityStore<Zspqa>.Get("ZSPQAID", keyOnly.ZSPQAID);
                // This exception is caught by Run, so the caller sees it in Ex rather than in Msg.
                if (z == null) throw new KeyNotFoundException("特殊配额不存在：" + keyOnly.ZSPQAID);
                QuoTa q = EntityStore<QuoTa>.Get("QUOTAID", z.QUOTAID);
                // If the quota no longer exists, the quota validity fields keep their stored
                // values.
                if (q != null) { z.VDATUBYQUTAO = Day(q.VDATU); z.BDATUBYQUTAO = Day(q.BDATU); }
                return z;
            });
        }

        public DataResult<int> InsertZspqaModel(Zspqa info)
        {
            return Save(info, true);
        }

        public DataResult<int> UpdateZspqaModel(Zspqa info)
        {
            return Save(info, false);
        }

        public DataResult<int> DeleteZspqaInfo(string selectKey)
        {
            return Run(() => EntityStore<Zspqa>.Delete("ZSPQAID", PartMasterHelper.Keys(selectKey)));
        }

        /// <summary>The special quotas of filter; ZSPQAID may carry the selected keys ("a:b").</summary>
        public DataTable ExportZspqaExcel(Zspqa filter)
        {
            // The selected keys are taken before ZSPQAID is cleared, so the query filters only on
            // the other fields; the selection is applied afterwards in memory.
            List<string> keys = PartMasterHelper.Keys(filter.ZSPQAID);
            filter.ZSPQAID = null;
            DataTable dt = EntityStore<Zspqa>.Query(filter, "MATERIALNO, WERKSNO, LIFNR, MONTH");
            dt.Columns.Add("VDATUTXT");
            dt.Columns.Add("BDATUTXT");
            foreach (DataRow r in dt.Rows)
            {
                // A DBNull date leaves its text column empty.
                if (r["VDATU"] != DBNull.Value) r["VDATUTXT"] = Convert.ToDateTime(r["VDATU"]).ToString("yyyy-MM-dd");
                if (r["BDATU"] != DBNull.Value) r["BDATUTXT"] = Convert.ToDateTime(r["BDATU"]).ToString("yyyy-MM-dd");
            }
            if (keys.Count == 0) return dt;
            // Clone copies the schema, including the two text columns just added, so ImportRow
            // keeps them; rows stay in query order.
            DataTable selected = dt.Clone();
            foreach (DataRow r in dt.Rows) if (keys.Contains(r["ZSPQAID"].ToString())) selected.ImportRow(r);
            return selected;
        }

        /// <summary>Rows (MATERIALNO, WERKSNO, LIFNR, MONTH, VDATUTXT, BDATUTXT): the quota is found by part, plant and supplier; a known month is updated.</summary>
        public DataResult<ImportMessage> ImportZspqaInfo(List<Zspqa> list)
        {
            DataResult<ImportMessage> result = PartMasterHelper.Import(list, (item, n) =>
            {
                // Null fields become "", so they only match quotas whose column is an empty
                // string.
                QuoTa q = EntityStore<QuoTa>.ToList(DataFactory.Query("SELECT * FROM QuoTa WHERE MATERIALNO = @p0 AND WERKSNO = @p1 AND LIFNR = @p2 LIMIT 1", item.MATERIALNO ?? "", item.WERKSNO ?? "", item.LIFNR ?? "")).FirstOrDefault();
                if (q == null) return "配额不存在";
                DateTime v, b;
                // TryParse uses the current culture, so the accepted text formats follow the
                // server settings.
                if (!DateTime.TryParse(item.VDATUTXT, out v) || !DateTime.TryParse(item.BDATUTXT, out b)) return "有效起始日期和有效截止日期须为日期";
                item.QUOTAID = q.QUOTAID;
                item.VDATU = v;
                item.BDATU = b;
                // When no row exists, Convert.ToString gives "" for both null and DBNull, which
                // makes the row an insert; an existing month turns it into an update of that
                // record.
                item.ZSPQAID = Convert.ToString(DataFactory.Scalar("SELECT ZSPQAID FROM Zspqa WHERE QUOTAID = @p0 AND MONTH = @p1", q.QUOTAID, item.MONTH ?? ""));
                DataResult<int> saved = Save(item, item.ZSPQAID == "");
                // Save captures exceptions into Ex, so this rethrow lets the failure reach
                // PartMasterHelper.Import.
                if (saved.Ex != null) throw saved.Ex;
                // The callback gets the refusal text, null after an insert (Result 1) or "" after
                // an update (Result 2).
                return !saved.IsSuccess ? saved.Msg : saved.Result == 1 ? null : "";
            });
            // The success message replaces Import's own only when no row failed.
            if (result.Result != null && result.Result.failureNum == 0) result.Msg = "导入成功";
            return result;
        }

        /// <summary>Checks and stores a special quota; Result 1 = inserted, 2 = updated.</summary>
        private static DataResult<int> Save(Zspqa info, bool isNew)
        {
            return RunChecked(() =>
            {
                // The quota is checked first because the later checks read its dates and its key.
                QuoTa q = string.IsNullOrEmpty(info.QUOTAID) ? null : EntityStore<QuoTa>.Get("QUOTAID", info.QUOTAID);
                if (q == null) return "请选择配额";
                // The month must be one of the keys of the "Month" dictionary.
                if (string.IsNullOrEmpty(info.MONTH) || !QMFrameWork.Common.Util.ModelDictionaryHandler.Get("Month").Any(m => m.Key == info.MONTH)) return "请选择月份";
                // DateTime.MinValue stands for a date that was not entered.
                if (info.VDATU == DateTime.MinValue || info.BDATU == DateTime.MinValue) return "有效起始日期和有效截止日期不能为空";
                if (info.VDATU > info.BDATU) return "有效起始日期不能大于有效截止日期";
                DateTime qv, qb;
                // A quota bound that does not parse is skipped, so only bounds that parse limit
                // the dates. .Date drops any time of day on the quota bound.
                if ((DateTime.TryParse(q.VDATU, out qv) && info.VDATU < qv.Date) || (DateTime.TryParse(q.BDATU, out qb) && info.BDATU > qb.Date)) return "特殊配额的有效期须在配额有效期内";
                // Other records of the same quota and month are counted, excluding this one. On
                // insert a null ZSPQAID becomes "", so nothing is excluded.
                if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Zspqa WHERE QUOTAID = @p0 AND MONTH = @p1 AND ZSPQAID <> @p2", q.QUOTAID, info.MONTH, info.ZSPQAID ?? "")) > 0) return "该配额在" + info.MONTH + "月已有特殊配额";
                string user = PartMasterHelper.User();
                info.MATERIALID = q.MATERIALID; info.MATERIALNO = q.MATERIALNO; info.MATERIALNAME = q.MATERIALNAME; info.WERKSNO = q.WERKSNO; info.LIFNR = q.LIFNR;
                info.VDATUBYQUTAO = Day(q.VDATU); info.BDATUBYQUTAO = Day(q.BDATU);
                info.UPDATEUSER = info.UPDATEUSERNAME = user;
                info.UPDATEDATE = DateTime.Now;
                if (isNew)
                {
                    // New records always get a fresh GUID, so any ZSPQAID sent by the client is
                    // replaced.
                    info.ZSPQAID = Guid.NewGuid().ToString();
                    info.CREATEUSER = info.CREATEUSERNAME = user;
                    info.CREATEDATE = DateTime.Now;
                    info.FLGDEL = "0";
                    EntityStore<Zspqa>.Insert(info);
                    return null;
                }
                Zspqa old = EntityStore<Zspqa>.Get("ZSPQAID", info.ZSPQAID);
                if (old == null) return "特殊配额不存在";
                // An update keeps the creator, creation date and FLGDEL of the stored record,
                // whatever the client sent.
                info.CREATEUSER = old.CREATEUSER; info.CREATEUSERNAME = old.CREATEUSERNAME; info.CREATEDATE = old.CREATEDATE; info.FLGDEL = old.FLGDEL;
                EntityStore<Zspqa>.Update(info, "ZSPQAID");
                return "";
            });
        }

        /// <summary>check returns null (inserted), "" (updated) or the reason it refused.</summary>
        private static DataResult<int> RunChecked(Func<string> check)
        {
            DataResult<int> result = new DataResult<int>();
            try
            {
                string msg = check();
                result.IsSuccess = string.IsNullOrEmpty(msg);
                // Example: null gives 1 (inserted), "" gives 2 (updated), and any other text gives
                // 0 with IsSuccess false and that text as Msg.
                result.Result = msg == null ? 1 : msg == "" ? 2 : 0;
                result.Msg = result.IsSuccess ? "保存成功" : msg;
            }
            catch (Exception ex)
            {
                // After an exception, IsSuccess stays false, Result stays 0 and Msg stays unset.
                result.Ex = ex;
            }
            return result;
        }

        private static DataResult<T> Run<T>(Func<T> f)
        {
            DataResult<T> result = new DataResult<T>();
            try
            {
                // IsSuccess is set only after f returns, so a throw leaves it false.
                result.Result = f();
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result.Ex = ex;
            }
            return result;
        }

        /// <summary>Fills VDATUTXT/BDATUTXT of the page's rows.</summary>
        private static DataPage Texts(DataPage page)
        {
            // page.Result holds JSON text; it is parsed, edited and serialized again, so Result
            // stays a JSON string.
            List<Zspqa> rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<Zspqa>>(page.Result.ToString());
            foreach (Zspqa z in rows)
            {
                z.VDATUTXT = z.VDATU == DateTime.MinValue ? "" : z.VDATU.ToString("yyyy-MM-dd");
                z.BDATUTXT = z.BDATU == DateTime.MinValue ? "" : z.BDATU.ToString("yyyy-MM-dd");
            }
            page.Result = QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(rows);
            return page;
        }

        private static string Day(string date)
        {
            DateTime d;
            // Text that does not parse, including null, is returned unchanged.
            return DateTime.TryParse(date, out d) ? d.ToString("yyyy-MM-dd") : date;
        }
    }
}
