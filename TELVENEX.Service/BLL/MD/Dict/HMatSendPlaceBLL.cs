/*
 * Keeps the ship-from places used by in-house parts, reading, saving, deleting, paging, exporting
 * and importing them through EntityStore and WarehouseDictRows. Add clears the id and then runs
 * the same save path as an edit, so both go through the one uniqueness test on the place number.
 * Deletion is refused when in-house part records still reference a selected place.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Ship-from places of in-house parts (table HMatSendPlace); the number is unique; a place in-house parts use stays.</summary>
    public class HMatSendPlaceBLL
    {
        public HMatSendPlace GetHMatSendPlace(HMatSendPlace keyOnly)
        {
            HMatSendPlace p = EntityStore<HMatSendPlace>.Get("SENDPLACEID", keyOnly.SENDPLACEID);
            // A missing id throws KeyNotFoundException instead of returning null, so callers get
            // an error rather than an empty record.
            if (p == null) throw new KeyNotFoundException("自制件发货地不存在：" + keyOnly.SENDPLACEID);
            return p;
        }

        /// <summary>-1: the number exists; 1: saved.</summary>
        public int AddHMatSendPlace(HMatSendPlace item)
        {
            item.SENDPLACEID = null;
            return SetHMatSendPlace(item);
        }

        public int SetHMatSendPlace(HMatSendPlace item)
        {
            // The record's own id is passed as the key to leave out, so an edit that keeps its
            // number is not counted as a clash. An empty id (a new place, see AddHMatSendPlace)
            // passes null, and then every row with that number counts.
            if (EntityStore<HMatSendPlace>.Exists("SENDPLACENO", item.SENDPLACENO, "SENDPLACEID", string.IsNullOrEmpty(item.SENDPLACEID) ? null : item.SENDPLACEID)) return -1;
            WarehouseDictRows.Save(item, "SENDPLACEID");
            return 1;
        }

        public DataResult<int> DelHMatSendPlace(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            // A single key still used by an in-house part rejects the whole selection before
            // anything is deleted.
            foreach (string k in keys)
                if (EntityStore<HMaterial>.Find("SENDPLACEID", k).Count > 0) return new DataResult<int>() { Msg = "发货地已被自制件零件使用，不能删除！" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<HMatSendPlace>.Delete("SENDPLACEID", keys) };
        }

        public DataResult<DataPage> GetHMatSendPlaceByPage(HMatSendPlace filter, DataPage page)
        {
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<HMatSendPlace>.Page(filter, page, "t.SENDPLACENO") };
        }

        public DataTable ExpordHMatSendPlace(HMatSendPlace filter)
        {
            return EntityStore<HMatSendPlace>.Query(filter, "t.SENDPLACENO");
        }

        public DataResult<ImportMessage> AddHMatSendPlaceList(List<HMatSendPlace> rows)
        {
            // Rows are checked in order: the number is present, it has at most three characters
            // (e.g. "1234" fails), and the name is present. The second function finds the stored
            // place with the same number.
            return WarehouseDictRows.Import(rows, "SENDPLACEID",
                p => string.IsNullOrEmpty(p.SENDPLACENO) ? "发货地编号不能为空" : p.SENDPLACENO.Length > 3 ? "发货地编号不能超过3位" : string.IsNullOrEmpty(p.SENDPLACENAME) ? "发货地名称不能为空" : null,
                p => WarehouseDictRows.FindBy<HMatSendPlace>("SENDPLACENO", p.SENDPLACENO));
        }
    }
}
