/*
 * Holds the helpers that the storage dictionaries share, the storage-area functions, and the pick
 * lists for warehouses, plants, lines, parts, areas and cargo types. StorageDict wraps a paged
 * query or an import into a DataResult, splits selection keys, and resolves a warehouse by id or
 * code. Storage areas are unique by code within a warehouse. An area that a bin or a workstation
 * still uses cannot be deleted. In the pick lists, a null delete flag counts as not deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>Shapes shared by the storage master-data functions: paged results and imports.</summary>
    internal static class StorageDict
    {
        /// <summary>An id as the key columns hold it: its first 36 characters.</summary>
        public static string Cut(string id) { return string.IsNullOrEmpty(id) ? id : id.Substring(0, Math.Min(36, id.Length)); }

        public static DataResult<DataPage> Page(Func<DataPage> query)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try { r.Result = query(); r.IsSuccess = true; }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>
        /// Checks every row (check gives its error or null); only when all pass are they saved
        /// (save is true for a new row, false for an update).
        /// </summary>
        public static DataResult<ImportMessage> Import<T>(List<T> rows, Func<T, string> check, Func<T, bool> save)
        {
            // The counters live on the ImportMessage; failureNum is the number of rows that did
            // not pass the check.
            DataResult<ImportMessage> r = new DataResult<ImportMessage>() { Result = new ImportMessage() };
            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    string error = check(rows[i]);
                    // Key is the row's 1-based position in the list.
                    if (error != null) r.Result.Errors.Add(new RowError() { Key = i + 1, Value = error });
                }
                r.Result.failureNum = r.Result.Errors.Count;
                // A single failing row means no row is saved at all.
                if (r.Result.failureNum == 0)
                    foreach (T row in rows)
                        if (save(row)) r.Result.insertNum++; else r.Result.updateNum++;
                r.IsSuccess = r.Result.failureNum == 0;
                r.MsgCode = r.IsSuccess ? "导入成功" : "导入失败";
                r.Msg = r.MsgCode;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        public static string[] Keys(string selectKey)
        {
            // Both ':' and ',' separate keys, and empty parts are dropped: "a:b,,c" gives a, b and
            // c, while null or "" gives no keys.
            return (selectKey ?? "").Split(new[] { ':', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The warehouse whose id or code is given, or null.</summary>
        public static Corp Corp(string idOrCode)
        {
            // A null or empty value finds no warehouse.
            if (string.IsNullOrEmpty(idOrCode)) return null;
            // The value is tried as a CORPID first and then as a CORPCODE, so both forms are
            // accepted.
            return EntityStore<Corp>.Get("CORPID", idOrCode) ?? EntityStore<Corp>.Get("CORPCODE", idOrCode);
        }
    }

    /// <summary>The storage areas of the warehouses (table StorageArea); an area code is unique within its warehouse.</summary>
    public class StorageAreaBLL
    {
        public StorageArea StorageArea_SelectById(StorageArea keyOnly)
        {
            return EntityStore<StorageArea>.Get("AREAID", keyOnly.AREAID);
        }

        public Corp Corp_SelectById(Corp keyOnly)
        {
            // A null argument gives null instead of a lookup.
            return keyOnly == null ? null : EntityStore<Corp>.Get("CORPID", keyOnly.CORPID);
        }

        private static bool Duplicate(StorageArea a)
        {
            // When AREAID is null, every area of the warehouse counts; when it is given, that area
            // is left out, so an update does not clash with its own code.
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM StorageArea WHERE AREACODE = @p0 AND CORPID = @p1 AND (AREAID <> @p2 OR @p2 IS NULL)", a.AREACODE, a.CORPID, a.AREAID)) > 0;
        }

        private static void Fill(StorageArea a)
        {
            // Goes through StorageDict.Corp, so CORPID may also hold a warehouse code, which is
            // replaced here by the real id.
            Corp c = StorageDict.Corp(a.CORPID);
            if (c == null) throw new ArgumentException("仓库不存在：" + a.CORPID);
            a.CORPID = c.CORPID; a.CORPCODE = c.CORPCODE; a.CORPNAME = c.CORPNAME;
            a.UPDATEDATE = DateTime.Now;
        }

        /// <summary>-1 when the warehouse has the area code already.</summary>
        public int StorageArea_Insert(StorageArea a)
        {
            // Fill has to run first, because the duplicate check compares against the resolved
            // CORPID.
            Fill(a);
            if (Duplicate(a)) return -1;
            a.AREAID = Guid.NewGuid().ToString();
            a.FLGDEL = "0";
            // The creation time and the update time share the timestamp that Fill set.
            a.CREATEDATE = a.UPDATEDATE;
            EntityStore<StorageArea>.Insert(a);
            return 1;
        }

        public int StorageArea_Update(StorageArea a)
        {
            // The stored area is read first, to keep its creator, creation date and delete flag; a
            // missing area throws KeyNotFoundException.
            StorageArea old = EntityStore<StorageArea>.Get("AREAID", a.AREAID);
            if (old == null) throw new KeyNotFoundException("区域不存在：" + a.AREAID);
            Fill(a);
            if (Duplicate(a)) return -1;
            a.CREATEUSER = old.CREATEUSER; a.CREATEDATE = old.CREATEDATE; a.FLGDEL = old.FLGDEL ?? "0";
            return EntityStore<StorageArea>.Update(a, "AREAID");
        }

        /// <summary>Deletes the selected areas; none when a bin or workstation still uses one of them.</summary>
        public DataResult StorageArea_Delete(string selectKey)
        {
            string[] keys = StorageDict.Keys(selectKey);
            foreach (string k in keys)
                if (Convert.ToInt32(DataFactory.Scalar("SELECT (SELECT COUNT(*) FROM StorageBin WHERE AREAID = @p0) + (SELECT COUNT(*) FROM MaterialWorkStation WHERE AREAID = @p0)", k)) > 0)
                    return new DataResult() { IsSuccess = false, Msg = "区域" + EntityStore<StorageArea>.Get("AREAID", k).AREACODE + "已被库位或工位使用，不能删除" };
            int n = EntityStore<StorageArea>.Delete("AREAID", keys);
            return new DataResult() { IsSuccess = true, Msg = "已删除" + n + "条区域" };
        }

        public DataResult<DataPage> StorageArea_GetStorageAreaByPage(StorageArea filter, DataPage page)
        {
            return StorageDict.Page(() => EntityStore<StorageArea>.Page(filter, page, "CORPCODE, AREACODE"));
        }

        public DataTable StorageArea_GetExcel(StorageArea filter)
        {
            return EntityStore<StorageArea>.Query(filter, "CORPCODE, AREACODE");
        }

        /// <summary>Rows name their warehouse by id or code; an existing area (code in warehouse) is updated.</summary>
        public DataResult<ImportMessage> StorageArea_Import(List<StorageArea> rows)
        {
            return StorageDict.Import(rows, a =>
            {
                if (string.IsNullOrEmpty(a.AREACODE) || string.IsNullOrEmpty(a.AREANAME)) return "区域编号和名称不能为空";
                // This check only confirms that the warehouse exists; Fill resolves it again at
                // save time.
                if (StorageDict.Corp(a.CORPID) == null) return "仓库不存在：" + a.CORPID;
                return null;
            }, a =>
            {
                Fill(a);
                // An existing area is matched by code among the areas of the row's resolved
                // warehouse.
                StorageArea old = EntityStore<StorageArea>.Find("CORPID", a.CORPID).FirstOrDefault(x => x.AREACODE == a.AREACODE);
                // A new area counts as an insert only when StorageArea_Insert returns a positive
                // result.
                if (old == null) return StorageArea_Insert(a) > 0;
                a.AREAID = old.AREAID;
                StorageArea_Update(a);
                return false;
            });
        }
    }
}

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>The warehouses and plants the storage pages pick from.</summary>
    public class StorageDictBLL
    {
        public List<Corp> StorageDict_GetCorpList()
        {
            // A null FLGDEL is read as '0', so only rows flagged '1' are left out.
            return EntityStore<Corp>.ToList(DataFactory.Query("SELECT * FROM Corp WHERE COALESCE(FLGDEL, '0') <> '1' ORDER BY CORPCODE"));
        }

        public List<Factory> StorageDict_GetFactoryList()
        {
            return EntityStore<Factory>.ToList(DataFactory.Query("SELECT * FROM Factory WHERE COALESCE(FlgDel, '0') <> '1' ORDER BY WerksNo"));
        }
    
        public DataTable StorageDict_GetLineList(string corpId)
        {
            // An empty corpId lists the lines of all warehouses.
            return DataFactory.Query("SELECT LINEID, LINENO FROM Line WHERE (CORPID = @p0 OR @p0 = '') AND COALESCE(FLGDEL, '0') <> '1' ORDER BY LINENO", corpId);
        }

        public DataTable StorageDict_GetMaterialList(string werksId)
        {
            // An empty werksId lists the parts of all plants.
            return DataFactory.Query("SELECT MATERIALID, MATERIALNO FROM Material WHERE (WERKSID = @p0 OR @p0 = '') AND COALESCE(FLGDEL, '0') <> '1' ORDER BY MATERIALNO", werksId);
        }

        public DataTable StorageDict_GetAreaList(string corpId)
        {
            // Unlike the other lists, this one does not filter on the delete flag.
            return DataFactory.Query("SELECT AREAID, AREACODE FROM StorageArea WHERE CORPID = @p0 ORDER BY AREACODE", corpId);
        }

        public DataTable StorageDict_GetCargoTypeList()
        {
            return DataFactory.Query("SELECT CARGOTYPEID, CARGOTYPECODE FROM CargoType WHERE COALESCE(FLGDEL, '0') <> '1' ORDER BY CARGOTYPECODE");
        }
    }
}
