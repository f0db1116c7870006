/*
 * Lists, edits, exports and imports storage-location types through EntityStore and the shared
 * WarehouseDictRows helpers. Insert and modify share Save, which checks the required fields and
 * the uniqueness of the code before writing. Failures come back inside the DataResult as Msg or Ex
 * rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Storage-location types (table CargoType); the code CARGOTYPECODE is unique.</summary>
    public class CargoTypeBLL
    {
        public DataResult<DataPage> CargoTypeGetList(CargoType filter, DataPage page)
        {
            // Sorted by type code.
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<CargoType>.Page(filter, page, "t.CARGOTYPECODE") };
        }

        public DataResult<CargoType> CargoTypeDetail(CargoType keyOnly)
        {
            CargoType c = EntityStore<CargoType>.Get("CARGOTYPEID", keyOnly.CARGOTYPEID);
            // A missing type gives IsSuccess false with a KeyNotFoundException in Ex.
            return new DataResult<CargoType>() { IsSuccess = c != null, Result = c, Ex = c == null ? new KeyNotFoundException("货位类型不存在：" + keyOnly.CARGOTYPEID) : null };
        }

        public DataResult<int> CargoTypeInsert(CargoType item) { return Save(item); }

        public DataResult<int> CargoTypeModify(CargoType item) { return Save(item); }

        private static DataResult<int> Save(CargoType item)
        {
            DataResult<int> r = new DataResult<int>();
            if (string.IsNullOrEmpty(item.CARGOTYPECODE) || string.IsNullOrEmpty(item.CARGOTYPENAME)) { r.Msg = "货位类型和名称不能为空！"; return r; }
            // Passes the item's key, or null for a new item, as the row to leave out of the code
            // check.
            if (EntityStore<CargoType>.Exists("CARGOTYPECODE", item.CARGOTYPECODE, "CARGOTYPEID", string.IsNullOrEmpty(item.CARGOTYPEID) ? null : item.CARGOTYPEID)) { r.Msg = "货位类型" + item.CARGOTYPECODE + "已存在！"; return r; }
            // A save error is returned in Ex with IsSuccess false.
            try { WarehouseDictRows.Save(item, "CARGOTYPEID"); } catch (Exception ex) { r.Ex = ex; return r; }
            r.IsSuccess = true; r.Result = 1; r.Msg = "保存成功";
            return r;
        }

        public DataResult<int> CargoTypeDelete(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            // An empty selection returns a message and deletes nothing.
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<CargoType>.Delete("CARGOTYPEID", keys) };
        }

        public DataTable CargoTypeExportExcel(CargoType filter)
        {
            return WarehouseDictRows.Export(filter, "CARGOTYPEID", "t.CARGOTYPECODE");
        }

        public DataResult<ImportMessage> CargoTypeImportExcel(List<CargoType> rows)
        {
            // The first delegate gives a row's error text or null; the second finds the stored
            // type with the same code.
            return WarehouseDictRows.Import(rows, "CARGOTYPEID",
                c => string.IsNullOrEmpty(c.CARGOTYPECODE) ? "货位类型不能为空" : string.IsNullOrEmpty(c.CARGOTYPENAME) ? "货位类型名称不能为空" : null,
                c => WarehouseDictRows.FindBy<CargoType>("CARGOTYPECODE", c.CARGOTYPECODE));
        }
    }
}
