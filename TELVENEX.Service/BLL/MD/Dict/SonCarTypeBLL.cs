/*
 * Maintains the son-cart types. Adding clears the id and goes through the same path as editing,
 * where a number already used by another type gives -1 and otherwise the row is saved through
 * WarehouseDictRows keyed by SONCARTYPEID. A type that any mother/son relation still refers to
 * cannot be deleted. The import checks that each row has a number of at most 20 characters and
 * finds an existing type by that number.
 */
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Son-cart types (table SonCarType); the number is unique; a type used in a mother/son relation stays.</summary>
    public class SonCarTypeBLL
    {
        public DataResult<DataPage> DictService_GetSonCarType(SonCarType filter, DataPage page)
        {
            // Results are ordered by number, using the query's alias t.
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<SonCarType>.Page(filter, page, "t.SONCARTYPENO") };
        }

        public SonCarType DictService_GetSonCarTypeDetail(SonCarType keyOnly)
        {
            SonCarType m = EntityStore<SonCarType>.Get("SONCARTYPEID", keyOnly.SONCARTYPEID);
            if (m == null) throw new KeyNotFoundException("子车不存在：" + keyOnly.SONCARTYPEID);
            return m;
        }

        /// <summary>-1: the number exists; 1: saved.</summary>
        public int DictService_AddSonCarType(SonCarType item)
        {
            // With no id, the uniqueness check in Edit compares the number against every type.
            item.SONCARTYPEID = null;
            return DictService_EditSonCarType(item);
        }

        public int DictService_EditSonCarType(SonCarType item)
        {
            // An empty id is passed as null, so it is treated the same as an add.
            if (EntityStore<SonCarType>.Exists("SONCARTYPENO", item.SONCARTYPENO, "SONCARTYPEID", string.IsNullOrEmpty(item.SONCARTYPEID) ? null : item.SONCARTYPEID)) return -1;
            WarehouseDictRows.Save(item, "SONCARTYPEID");
            return 1;
        }

        public DataResult<int> DictService_DeleteSonCarType(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            // An empty or null selection fails with a message and deletes nothing.
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            foreach (string k in keys)
                if (EntityStore<MotherSonRelation>.Find("SONCARTYPEID", k).Count > 0) return new DataResult<int>() { Msg = "子车已维护子母车关系，不能删除！" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<SonCarType>.Delete("SONCARTYPEID", keys) };
        }

        public DataTable DictService_ExportSonCarType(SonCarType filter)
        {
            return EntityStore<SonCarType>.Query(filter, "t.SONCARTYPENO");
        }

        public DataResult<ImportMessage> DictService_ImportSonCarType(List<SonCarType> rows)
        {
            return WarehouseDictRows.Import(rows, "SONCARTYPEID",
                m => string.IsNullOrEmpty(m.SONCARTYPENO) ? "子车型号不能为空" : m.SONCARTYPENO.Length > 20 ? "子车型号不能超过20位" : null,
                m => WarehouseDictRows.FindBy<SonCarType>("SONCARTYPENO", m.SONCARTYPENO));
        }
    }
}
