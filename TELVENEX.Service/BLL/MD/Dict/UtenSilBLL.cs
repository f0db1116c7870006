/*
 * Keeps the fixture records: insert and update check that the number is free, stamp the user and
 * dates and keep the stored creation fields; delete goes key by key and skips fixtures that
 * in-house parts still reference; paging and export sort by number; import matches rows by number
 * and reuses the insert and update methods.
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
    /// Fixtures for in-house parts (自制件器具, table UtenSil): the number UTENSILNO is unique; a
    /// fixture that an in-house part (HMaterial) uses is not deleted.
    /// </summary>
    public class UtenSilBLL
    {
        public UtenSil GetUtenSilByIDFun(UtenSil keyOnly)
        {
            return EntityStore<UtenSil>.Get("UTENSILID", keyOnly.UTENSILID);
        }

        /// <summary>-1 when the number is taken.</summary>
        public int InsertUtenSilFun(UtenSil info)
        {
            if (string.IsNullOrEmpty(info.UTENSILNO)) throw new ArgumentException("器具编号不能为空");
            // No own id is passed here, unlike the update, since a new fixture has none yet.
            if (EntityStore<UtenSil>.Exists("UTENSILNO", info.UTENSILNO, "UTENSILID", null)) return -1;
            info.UTENSILID = Guid.NewGuid().ToString();
            // Both user fields and both dates start equal on a new fixture.
            info.CREATEUSER = info.UPDATEUSER = PartMasterHelper.User();
            info.CREATEDATE = info.UPDATEDATE = DateTime.Now;
            info.FLGDEL = "0";
            EntityStore<UtenSil>.Insert(info);
            return 1;
        }

        /// <summary>-1 when another fixture has the number.</summary>
        public int UpdateUtenSilFun(UtenSil info)
        {
            // Only UTENSILID of info is read for the lookup, so the incoming object serves as its
            // own key.
            UtenSil old = GetUtenSilByIDFun(info);
            if (old == null) throw new KeyNotFoundException("器具不存在：" + info.UTENSILID);
            // An empty number keeps the stored one, so callers may update other fields without
            // resending it.
            if (string.IsNullOrEmpty(info.UTENSILNO)) info.UTENSILNO = old.UTENSILNO;
            if (EntityStore<UtenSil>.Exists("UTENSILNO", info.UTENSILNO, "UTENSILID", info.UTENSILID)) return -1;
            // Creation fields and the delete flag always come from the stored row, whatever the
            // caller sent.
            info.CREATEUSER = old.CREATEUSER; info.CREATEDATE = old.CREATEDATE; info.FLGDEL = old.FLGDEL;
            info.UPDATEUSER = PartMasterHelper.User();
            info.UPDATEDATE = DateTime.Now;
            return EntityStore<UtenSil>.Update(info, "UTENSILID");
        }

        /// <summary>Deletes the selected fixtures that no in-house part uses; Msg names the others.</summary>
        public DataResult<int> DeleteUtenSilFun(string selectKey)
        {
            DataResult<int> result = new DataResult<int>();
            List<string> keys = PartMasterHelper.Keys(selectKey), used = new List<string>();
            foreach (string key in keys)
            {
                // Each key is checked on its own, so free fixtures are deleted even when others
                // are blocked: with keys A, B, C and only B referenced, A and C go, and Result
                // sums the two Delete results.
                if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM HMaterial WHERE UTENSILID = @p0", key)) > 0)
                    used.Add(Convert.ToString(DataFactory.Scalar("SELECT UTENSILNO FROM UtenSil WHERE UTENSILID = @p0", key)));
                else
                    result.Result += EntityStore<UtenSil>.Delete("UTENSILID", new[] { key });
            }
            // IsSuccess is false as soon as one fixture was blocked, even though the others were
            // deleted.
            result.IsSuccess = used.Count == 0;
            result.Msg = used.Count == 0 ? "" : "器具" + string.Join(",", used) + "已被自制件零件使用，不能删除";
            return result;
        }

        public DataResult<DataPage> GetUtenSilListByPageFun(UtenSil filter, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                result.Result = EntityStore<UtenSil>.Page(filter, page, "UTENSILNO, UTENSILID");
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // On failure only Ex is set; IsSuccess keeps its default and Msg stays unset.
                result.Ex = ex;
            }
            return result;
        }

        public DataTable GetUtenSilListFun(UtenSil filter)
        {
            return EntityStore<UtenSil>.Query(filter, "UTENSILNO, UTENSILID");
        }

        /// <summary>Rows (UTENSILNO, UTENSILNAME, REMARK): a known number is updated.</summary>
        public DataResult<ImportMessage> ImportUtenSilListFun(List<UtenSil> list)
        {
            // The callback returns a message for a bad row, null after an insert and an empty
            // string after an update.
            return PartMasterHelper.Import(list, (item, n) =>
            {
                if (string.IsNullOrEmpty(item.UTENSILNO) || string.IsNullOrEmpty(item.UTENSILNAME)) return "器具和器具名称不能为空";
                // The limit is six characters; "1234567" is rejected.
                if (item.UTENSILNO.Length > 6) return "器具编号不能超过6位";
                UtenSil old = EntityStore<UtenSil>.Get("UTENSILNO", item.UTENSILNO);
                if (old == null) { InsertUtenSilFun(item); return null; }
                // Only name and remark come from the row; every other stored field is kept.
                old.UTENSILNAME = item.UTENSILNAME;
                old.REMARK = item.REMARK;
                UpdateUtenSilFun(old);
                return "";
            });
        }
    }
}
