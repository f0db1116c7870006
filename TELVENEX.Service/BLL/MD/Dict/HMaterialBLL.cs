/*
 * Maintains in-house part records that tie a part to a warehouse, a ship-from place and,
 * optionally, a utensil. Every save, single or imported, runs Resolve, which checks the referenced
 * ids and copies their codes and names onto the record. It then runs Same, which finds a stored
 * record with the same part, warehouse and place. Insert clears the id and reuses the update path,
 * so a match with any stored record counts as a clash. Import first turns the sheet's numbers and
 * codes into ids and then applies the same Resolve and Same rules.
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
    /// <summary>In-house made parts (table HMaterial): a part, its warehouse and ship-from place (unique together), utensil and content.</summary>
    public class HMaterialBLL
    {
        public HMaterial GetHMaterialByHMaterialID(HMaterial keyOnly)
        {
            HMaterial h = EntityStore<HMaterial>.Get("HMATERIALID", keyOnly.HMATERIALID);
            // An unknown id throws KeyNotFoundException rather than returning null.
            if (h == null) throw new KeyNotFoundException("自制件零件不存在：" + keyOnly.HMATERIALID);
            return h;
        }

        /// <summary>The error of a record whose part, warehouse, place and utensil ids are set, or null; fills their codes and names.</summary>
        private static string Resolve(HMaterial h)
        {
            // All four lookups run before any check, and the first failing check's message is
            // returned. An empty id skips its lookup and counts as not found.
            Material m = string.IsNullOrEmpty(h.MATERIALID) ? null : EntityStore<Material>.Get("MATERIALID", h.MATERIALID);
            Corp c = string.IsNullOrEmpty(h.CORPID) ? null : EntityStore<Corp>.Get("CORPID", h.CORPID);
            HMatSendPlace p = string.IsNullOrEmpty(h.SENDPLACEID) ? null : EntityStore<HMatSendPlace>.Get("SENDPLACEID", h.SENDPLACEID);
            UtenSil u = string.IsNullOrEmpty(h.UTENSILID) ? null : EntityStore<UtenSil>.Get("UTENSILID", h.UTENSILID);
            if (m == null) return "零件不存在";
            if (c == null) return "仓库不存在";
            if (p == null) return "发货地不存在";
            // The utensil is optional: an empty UTENSILID passes, but a set id that finds nothing
            // is an error.
            if (!string.IsNullOrEmpty(h.UTENSILID) && u == null) return "器具不存在";
            if (h.CONTENT < 0) return "器具容量不能为负数";
            // Codes and names are copied only after every check has passed, so a rejected record
            // keeps its fields as given.
            h.MATERIALNO = m.MATERIALNO; h.MATERIALNAME = m.MATERIALNAME; h.WERKSNO = m.WERKSNO;
            h.CORPCODE = c.CORPCODE; h.CORPNAME = c.CORPNAME;
            h.SENDPLACENO = p.SENDPLACENO; h.SENDPLACENAME = p.SENDPLACENAME;
            h.UTENSILNO = u == null ? null : u.UTENSILNO; h.UTENSILNAME = u == null ? null : u.UTENSILNAME;
            return null;
        }

        private static HMaterial Same(HMaterial h)
        {
            return WarehouseDictRows.FindBy<HMaterial>("MATERIALID", h.MATERIALID, "CORPID", h.CORPID, "SENDPLACEID", h.SENDPLACEID);
        }

        /// <summary>-1: the same part, warehouse and place exist; 1: saved.</summary>
        public int InsertHMaterial(HMaterial item)
        {
            item.HMATERIALID = null;
            return UpdateHMaterial(item);
        }

        public int UpdateHMaterial(HMaterial item)
        {
            string error = Resolve(item);
            // Bad references throw ArgumentException, while a duplicate is reported as -1.
            if (error != null) throw new ArgumentException(error);
            HMaterial same = Same(item);
            // With a cleared id (insert), any match is a duplicate. On an update, the record's own
            // stored row matches itself and is allowed.
            if (same != null && same.HMATERIALID != item.HMATERIALID) return -1;
            WarehouseDictRows.Save(item, "HMATERIALID");
            return 1;
        }

        public DataResult<int> DeleteHMaterial(string selectKey)
        {
            string[] keys = WarehouseDictRows.Keys(selectKey);
            if (keys.Length == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<HMaterial>.Delete("HMATERIALID", keys) };
        }

        public DataResult<DataPage> GetHMaterialList(HMaterial filter, DataPage page)
        {
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<HMaterial>.Page(filter, page, "t.MATERIALNO, t.CORPCODE") };
        }

        public DataTable ExportHMaterialExcel(HMaterial filter)
        {
            return WarehouseDictRows.Export(filter, "HMATERIALID", "t.MATERIALNO, t.CORPCODE");
        }

        /// <summary>Rows keyed by part number and plant, warehouse code and place number; the utensil by its number.</summary>
        public DataResult<ImportMessage> ImportHMaterial(List<HMaterial> rows)
        {
            return WarehouseDictRows.Import(rows, "HMATERIALID",
                h =>
                {
                    // A null number or code is searched as an empty value, and the row then fails
                    // in Resolve when nothing is found.
                    Material m = WarehouseDictRows.FindBy<Material>("MATERIALNO", h.MATERIALNO ?? "", "WERKSNO", h.WERKSNO ?? "");
                    Corp c = WarehouseDictRows.FindBy<Corp>("CORPCODE", h.CORPCODE ?? "");
                    HMatSendPlace p = WarehouseDictRows.FindBy<HMatSendPlace>("SENDPLACENO", h.SENDPLACENO ?? "");
                    UtenSil u = string.IsNullOrEmpty(h.UTENSILNO) ? null : WarehouseDictRows.FindBy<UtenSil>("UTENSILNO", h.UTENSILNO);
                    // An unmatched lookup leaves an empty id, which Resolve reports as the missing
                    // part, warehouse or place.
                    h.MATERIALID = m == null ? "" : m.MATERIALID; h.CORPID = c == null ? "" : c.CORPID; h.SENDPLACEID = p == null ? "" : p.SENDPLACEID;
                    // A utensil number that matches nothing leaves a non-empty id, so Resolve
                    // looks it up and reports the utensil as missing. A blank number gives null,
                    // meaning the part has no utensil.
                    h.UTENSILID = u != null ? u.UTENSILID : string.IsNullOrEmpty(h.UTENSILNO) ? null : "?";
                    return Resolve(h);
                },
                Same);
        }
    }
}
