/*
 * Manages repacking stations, each tied to an original-packaging warehouse by CORPID. Insert and
 * update share Save, which runs Check; Check validates the station, copies the warehouse code and
 * name, and enforces a unique number per warehouse. Errors and the success text go to MsgCode.
 * Deletion refuses stations that have part relations in CpackPlaceMat, and import resolves the
 * warehouse from its code.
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
    /// <summary>Repacking stations (table CpackPlace): the number is unique within its warehouse (original-packaging warehouse CORPID).</summary>
    public class CpackPlaceBLL
    {
        public DataResult<DataPage> QueryCpackPlaceList(CpackPlace filter, DataPage page)
        {
            // Sorted by warehouse code, then station number.
            return new DataResult<DataPage>() { IsSuccess = true, Result = EntityStore<CpackPlace>.Page(filter, page, "t.CORPCODE, t.CPACKPLACENO") };
        }

        /// <summary>
        /// The station: for a CpackPlace key (MD edit page) as DataResult&lt;CpackPlace&gt;; for an id
        /// text (PLP C-pack print, PrintService.GetCpackPlace) the CpackPlace itself.
        /// </summary>
        public object GetCpackPlace(object key)
        {
            // A CpackPlace key gives its id; any other key gives its text, or null if it is not a
            // string.
            string id = key is CpackPlace ? ((CpackPlace)key).CPACKPLACEID : key as string;
            CpackPlace c = string.IsNullOrEmpty(id) ? null : EntityStore<CpackPlace>.Get("CPACKPLACEID", id);
            // For a non-CpackPlace key, a missing station throws. For a CpackPlace key, it comes
            // back inside a failed DataResult.
            if (!(key is CpackPlace)) return c ?? throw new KeyNotFoundException("转换包装台不存在：" + id);
            return new DataResult<CpackPlace>() { IsSuccess = c != null, Result = c, Ex = c == null ? new KeyNotFoundException("转换包装台不存在：" + id) : null };
        }

        public DataResult<int> InsertCpackPlace(CpackPlace item) { return Save(item); }

        public DataResult<int> UpdateCpackPlace(CpackPlace item) { return Save(item); }

        /// <summary>The station's error, or null; fills the warehouse code and name from CORPID.</summary>
        private static string Check(CpackPlace item)
        {
            if (string.IsNullOrEmpty(item.CPACKPLACENO) || string.IsNullOrEmpty(item.CPACKPLACENAME)) return "转换包装台编号和名称不能为空！";
            // An empty CORPID skips the lookup and gives the warehouse-missing text.
            Corp corp = string.IsNullOrEmpty(item.CORPID) ? null : EntityStore<Corp>.Get("CORPID", item.CORPID);
            if (corp == null) return "原包装仓库不存在！";
            // The warehouse code and name are copied even when the number check below then fails.
            item.CORPCODE = corp.CORPCODE; item.CORPNAME = corp.CORPNAME;
            // With (@p2 IS NULL OR …), a new station compares against every row of its warehouse,
            // and an edited one leaves itself out.
            if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM CpackPlace WHERE CPACKPLACENO = @p0 AND CORPID = @p1 AND (@p2 IS NULL OR CPACKPLACEID <> @p2)", item.CPACKPLACENO, item.CORPID, string.IsNullOrEmpty(item.CPACKPLACEID) ? null : item.CPACKPLACEID)) > 0)
                return "同仓库下转换包装台编号已存在！";
            return null;
        }

        private static DataResult<int> Save(CpackPlace item)
        {
            DataResult<int> r = new DataResult<int>();
            // A non-null check result ends the save with IsSuccess false.
            r.MsgCode = Check(item);
            if (r.MsgCode != null) return r;
            // A save error is returned in Ex.
            try { WarehouseDictRows.Save(item, "CPACKPLACEID"); } catch (Exception ex) { r.Ex = ex; return r; }
            r.IsSuccess = true; r.Result = 1; r.MsgCode = "保存成功";
            return r;
        }

        public DataResult<int> DeleteCpackPlace(List<string> keys)
        {
            // Empty keys are dropped before anything else.
            keys = keys.Where(k => !string.IsNullOrEmpty(k)).ToList();
            if (keys.Count == 0) return new DataResult<int>() { Msg = "请选择要删除的记录" };
            // If any selected station has part relations, nothing is deleted.
            if (keys.Any(k => Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM CpackPlaceMat WHERE CPACKPLACEID = @p0", k)) > 0))
                return new DataResult<int>() { Msg = "转换包装台已维护零件关系，不能删除！" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<CpackPlace>.Delete("CPACKPLACEID", keys), MsgCode = "删除成功" };
        }

        public DataTable ExportCpackPlace(CpackPlace filter)
        {
            return WarehouseDictRows.Export(filter, "CPACKPLACEID", "t.CORPCODE, t.CPACKPLACENO");
        }

        /// <summary>Rows keyed by number and warehouse code (CORPCODE names the warehouse).</summary>
        public DataResult<ImportMessage> ImportCpackPlace(List<CpackPlace> rows)
        {
            return WarehouseDictRows.Import(rows, "CPACKPLACEID",
                c =>
                {
                    // The warehouse comes from CORPCODE, and CORPID is overwritten from it.
                    Corp corp = string.IsNullOrEmpty(c.CORPCODE) ? null : WarehouseDictRows.FindBy<Corp>("CORPCODE", c.CORPCODE);
                    if (corp == null) return "原包装仓库不存在";
                    c.CORPID = corp.CORPID; c.CORPNAME = corp.CORPNAME;
                    return string.IsNullOrEmpty(c.CPACKPLACENO) || string.IsNullOrEmpty(c.CPACKPLACENAME) ? "转换包装台编号和名称不能为空" : null;
                },
                c => WarehouseDictRows.FindBy<CpackPlace>("CPACKPLACENO", c.CPACKPLACENO, "CORPID", c.CORPID));
        }
    }
}
