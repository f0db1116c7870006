/*
 * Manages warehouses: lookup, paging, export, add and update with a unique code, guarded deletion
 * and import through WarehouseDictRows. Add and update return -1 for a taken code instead of
 * failing. Deletion checks every selected warehouse against Line and CpackPlace first, and deletes
 * nothing when any is in use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Warehouses (table Corp); the code CORPCODE is unique; a warehouse that lines or C-pack places use stays.</summary>
    public class CorpBLL
    {
        public Corp CorpGet(Corp keyOnly)
        {
            Corp c = EntityStore<Corp>.Get("CORPID", keyOnly.CORPID);
            // An unknown key throws rather than returning null.
            if (c == null) throw new KeyNotFoundException("仓库不存在：" + keyOnly.CORPID);
            return c;
        }

        /// <summary>All plants.</summary>
        public List<Factory> FactoryGetList(Factory filter)
        {
            return EntityStore<Factory>.ToList(EntityStore<Factory>.Query(filter, "t.WerksNo"));
        }

        /// <summary>-1: the code exists; 1: saved.</summary>
        public int CorpAdd(Corp item)
        {
            // No row is left out of the check, so any warehouse with the code counts.
            if (EntityStore<Corp>.Exists("CORPCODE", item.CORPCODE, "CORPID", null)) return -1;
            WarehouseDictRows.Save(item, "CORPID");
            return 1;
        }

        public int CorpUpdate(Corp item)
        {
            // The warehouse's own row is left out of the code check.
            if (EntityStore<Corp>.Exists("CORPCODE", item.CORPCODE, "CORPID", item.CORPID)) return -1;
            WarehouseDictRows.Save(item, "CORPID");
            return 1;
        }

        public DataResult CorpDeleteList(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            if (keys.Length == 0) return new DataResult() { Msg = "请选择要删除的仓库" };
            // A key is in use when Line and CpackPlace together hold at least one row with its
            // CORPID, e.g. 0 lines and 2 stations.
            string[] used = keys.Where(k => Convert.ToInt32(DataFactory.Scalar("SELECT (SELECT COUNT(*) FROM Line WHERE CORPID = @p0) + (SELECT COUNT(*) FROM CpackPlace WHERE CORPID = @p0)", k)) > 0).ToArray();
            if (used.Length > 0)
                return new DataResult() { Msg = "仓库" + string.Join(",", used.Select(k => (EntityStore<Corp>.Get("CORPID", k) ?? new Corp()).CORPCODE)) + "已被路线或转换包装台使用，不能删除" };
            // Reached only when no selected warehouse is in use.
            int n = EntityStore<Corp>.Delete("CORPID", keys);
            return new DataResult() { IsSuccess = true, Msg = "删除成功" + n + "条" };
        }

        public DataResult<DataPage> CorpGetPage(Corp filter, DataPage page)
        {
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<Corp>.Page(filter, page, "t.CORPCODE") };
        }

        public DataTable CorpExtToExcel(Corp filter)
        {
            return EntityStore<Corp>.Query(filter, "t.CORPCODE");
        }

        public DataResult<ImportMessage> CorpImportList(List<Corp> rows)
        {
            return WarehouseDictRows.Import(rows, "CORPID",
                c => string.IsNullOrEmpty(c.CORPCODE) ? "仓库不能为空" : c.CORPCODE.Length > 4 ? "仓库编号不能超过4位" : string.IsNullOrEmpty(c.CORPNAME) ? "仓库名称不能为空" : null,
                c => WarehouseDictRows.FindBy<Corp>("CORPCODE", c.CORPCODE));
        }
    }
}
