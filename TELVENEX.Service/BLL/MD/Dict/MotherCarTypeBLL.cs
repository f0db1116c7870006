/*
 * Provides list, lookup, save, delete, export and import operations for mother-cart types. Insert
 * goes through the update path with the id cleared. A mother-cart number must not repeat among
 * stored types, and a type referenced by a mother/son relation cannot be deleted.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Mother-cart types (table MotherCarType); the number is unique; a type used in a mother/son relation stays.</summary>
    public class MotherCarTypeBLL
    {
        public DataResult<DataPage> GetMotherCarTypeListFun(MotherCarType filter, DataPage page)
        {
            // Sorted by mother-cart number.
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<MotherCarType>.Page(filter, page, "t.MOTHERCARTYPENO") };
        }

        public MotherCarType GetMotherCarTypeByIDFun(MotherCarType keyOnly)
        {
            MotherCarType m = EntityStore<MotherCarType>.Get("MOTHERCARTYPEID", keyOnly.MOTHERCARTYPEID);
            // Throws on an unknown id, so callers never get a null type.
            if (m == null) throw new KeyNotFoundException("母车不存在：" + keyOnly.MOTHERCARTYPEID);
            return m;
        }

        /// <summary>-1: the number exists; 1: saved.</summary>
        public int InsertMotherCarTypeFun(MotherCarType item)
        {
            // With no id, the uniqueness check below excludes no row, so any stored type with this
            // number counts as a clash.
            item.MOTHERCARTYPEID = null;
            return UpdateMotherCarTypeFun(item);
        }

        public int UpdateMotherCarTypeFun(MotherCarType item)
        {
            // On update, the row's own id is passed as the excluded key, so keeping its current
            // number is not a clash.
            if (EntityStore<MotherCarType>.Exists("MOTHERCARTYPENO", item.MOTHERCARTYPENO, "MOTHERCARTYPEID", string.IsNullOrEmpty(item.MOTHERCARTYPEID) ? null : item.MOTHERCARTYPEID)) return -1;
            WarehouseDictRows.Save(item, "MOTHERCARTYPEID");
            return 1;
        }

        public DataResult<int> DeleteMotherCarTypeFun(string selectKey)
        {
            // Every key is checked before anything is deleted, so one referenced type stops the
            // whole delete.
            string[] keys = WarehouseDictRows.Keys(selectKey);
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            foreach (string k in keys)
                if (EntityStore<MotherSonRelation>.Find("MOTHERCARTYPEID", k).Count > 0) return new DataResult<int>() { Msg = "母车已维护子母车关系，不能删除！" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<MotherCarType>.Delete("MOTHERCARTYPEID", keys) };
        }

        public DataTable GetMotherCarTypeListByDTFun(MotherCarType filter)
        {
            // Same sort as the list page, for export.
            return EntityStore<MotherCarType>.Query(filter, "t.MOTHERCARTYPENO");
        }

        public DataResult<ImportMessage> ImportMotherCarTypListFun(List<MotherCarType> rows)
        {
            // Rejects an empty number or one longer than 20 characters. Rows are matched to stored
            // types by number.
            return WarehouseDictRows.Import(rows, "MOTHERCARTYPEID",
                m => string.IsNullOrEmpty(m.MOTHERCARTYPENO) ? "母车型号不能为空" : m.MOTHERCARTYPENO.Length > 20 ? "母车型号不能超过20位" : null,
                m => WarehouseDictRows.FindBy<MotherCarType>("MOTHERCARTYPENO", m.MOTHERCARTYPENO));
        }
    }
}
