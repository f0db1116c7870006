/*
 * Maintains two dictionaries: the request type of a part per plant and warehouse, and the return
 * reasons. In both, Insert and Update validate first, then run a duplicate check that leaves out
 * the record's own id, and return -1 on a clash. Updates keep the stored creation fields and
 * delete flag. Imports go through StorageDict.Import: every row is checked first, and then each
 * row is routed to Insert or Update depending on whether a matching record already exists.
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
    /// <summary>The request type (要货类型) of a part in a plant and warehouse (table RequestType): one record per plant, warehouse and part.</summary>
    public class RequestTypeBLL
    {
        /// <summary>Fills warehouse and part from their code/number; the error text or null.</summary>
        private static string Fill(RequestType r)
        {
            // The warehouse is looked up by CORPID when one is given and otherwise by CORPCODE;
            // StorageDict.Corp tries the value as an id first and then as a code.
            Corp c = StorageDict.Corp(string.IsNullOrEmpty(r.CORPID) ? r.CORPCODE : r.CORPID);
            if (c == null) return "仓库不存在：" + r.CORPCODE;
            r.CORPID = c.CORPID; r.CORPCODE = c.CORPCODE; r.CORPNAME = c.CORPNAME;
            // When the row names a plant, the first part with that number in that plant is taken;
            // with no plant, the first part with that number in any plant is taken, and its plant
            // is written back onto the row.
            Material m = EntityStore<Material>.Find("MATERIALNO", r.MATERIALNO ?? "").FirstOrDefault(x => string.IsNullOrEmpty(r.WERKSNO) || x.WERKSNO == r.WERKSNO);
            if (m == null) return "零件不存在：" + r.MATERIALNO;
            r.MATERIALID = m.MATERIALID; r.MATERIALNAME = m.MATERIALNAME; r.WERKSNO = m.WERKSNO;
            // Checks stop at the first failure, so a row with several problems reports only one of
            // them.
            if (string.IsNullOrEmpty(r.REQTYPE)) return "要货类型不能为空";
            if (r.CONSUMETIME < 0) return "消耗时间不能为负数";
            r.UPDATEDATE = DateTime.Now;
            return null;
        }

        /// <summary>
        /// Finds another record for the same part, warehouse and plant; excluding r.ID means an
        /// update does not clash with itself.
        /// </summary>
        private static RequestType Same(RequestType r)
        {
            return EntityStore<RequestType>.Find("MATERIALID", r.MATERIALID).FirstOrDefault(x => x.CORPID == r.CORPID && x.WERKSNO == r.WERKSNO && x.ID != r.ID);
        }

        public DataResult<DataPage> RequestTypeBLL_GetList(RequestType filter, DataPage page)
        {
            return StorageDict.Page(() => EntityStore<RequestType>.Page(filter, page, "WERKSNO, CORPCODE, MATERIALNO"));
        }

        public RequestType RequestTypeBLL_Get(RequestType keyOnly)
        {
            RequestType r = EntityStore<RequestType>.Get("ID", keyOnly.ID);
            if (r == null) throw new KeyNotFoundException("要货类型不存在：" + keyOnly.ID);
            return r;
        }

        /// <summary>-1 when the part has a request type in that plant and warehouse already.</summary>
        public int RequestTypeBLL_Insert(RequestType r)
        {
            // Fill resolves MATERIALID, CORPID and WERKSNO, which Same needs, so it has to run
            // before the duplicate check.
            string error = Fill(r);
            if (error != null) throw new ArgumentException(error);
            // With the id cleared, any existing record for the same part, warehouse and plant
            // counts as a duplicate.
            r.ID = null;
            if (Same(r) != null) return -1;
            r.ID = Guid.NewGuid().ToString();
            r.FLGDEL = "0";
            // The creation and update times come from the single timestamp that Fill set, so on a
            // new record they are equal.
            r.CREATEDATE = r.UPDATEDATE;
            EntityStore<RequestType>.Insert(r);
            return 1;
        }

        public int RequestTypeBLL_Update(RequestType r)
        {
            // Throws KeyNotFoundException before any validation when the id does not exist.
            RequestType old = RequestTypeBLL_Get(r);
            string error = Fill(r);
            if (error != null) throw new ArgumentException(error);
            if (Same(r) != null) return -1;
            r.CREATEDATE = old.CREATEDATE; r.CREATEUSER = old.CREATEUSER; r.FLGDEL = old.FLGDEL ?? "0";
            return EntityStore<RequestType>.Update(r, "ID");
        }

        public DataResult<int> RequestTypeBLL_Delete(string selectKey)
        {
            // Keys are split on ':' and ','; for example "a,b" deletes the records a and b.
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<RequestType>.Delete("ID", StorageDict.Keys(selectKey)) };
        }

        /// <summary>Rows name plant, part and warehouse by number/code; an existing record of the three is updated.</summary>
        public DataResult<ImportMessage> RequestTypeBLL_ImportData(List<RequestType> rows)
        {
            // Fill is the row check, so it also fills the ids on each row that the save step's
            // Same call relies on.
            return StorageDict.Import(rows, r => Fill(r), r =>
            {
                // Two sheet rows for the same part, warehouse and plant are both accepted: the
                // first inserts a record and the later one finds it here and updates it.
                RequestType old = Same(r);
                if (old == null) { RequestTypeBLL_Insert(r); return true; }
                r.ID = old.ID;
                RequestTypeBLL_Update(r);
                return false;
            });
        }

        /// <summary>The records matching filter; only the selected ones when ID holds keys.</summary>
        public DataTable RequestTypeBLL_GetExportData(RequestType filter)
        {
            // An ID of "a,b" gives the condition "AND t.ID IN (@p0, @p1)" with the keys as its
            // arguments; the ID is then cleared so the filter does not also match on it.
            string[] keys = StorageDict.Keys(filter.ID);
            filter.ID = null;
            return EntityStore<RequestType>.Query(filter, "WERKSNO, CORPCODE, MATERIALNO", keys.Length == 0 ? "" : "AND t.ID IN (" + string.Join(", ", keys.Select((k, i) => "@p" + i)) + ")", keys);
        }
    }

    /// <summary>The return reasons (退货原因, table ReturnReason); a reason number is unique.</summary>
    public class ReturnReasonManageBLL
    {
        private static string Check(ReturnReason r)
        {
            // Both the number and the description are required, and the number may be at most 6
            // characters long.
            if (string.IsNullOrEmpty(r.REASONNO) || string.IsNullOrEmpty(r.REASONDESC)) return "原因编号和描述不能为空";
            if (r.REASONNO.Length > 6) return "原因编号不能超过6位";
            return null;
        }

        private static bool Same(ReturnReason r)
        {
            // True when another reason, with a different REASONID, already uses this number.
            return EntityStore<ReturnReason>.Exists("REASONNO", r.REASONNO, "REASONID", r.REASONID);
        }

        public ReturnReason ReturnReasonManageBLL_Get(ReturnReason keyOnly)
        {
            ReturnReason r = EntityStore<ReturnReason>.Get("REASONID", keyOnly.REASONID);
            if (r == null) throw new KeyNotFoundException("退货原因不存在：" + keyOnly.REASONID);
            return r;
        }

        /// <summary>-1 when the reason number exists.</summary>
        public int ReturnReasonManageBLL_Insert(ReturnReason r)
        {
            string error = Check(r);
            if (error != null) throw new ArgumentException(error);
            // Clearing the id makes every existing reason count in the uniqueness check.
            r.REASONID = null;
            if (Same(r)) return -1;
            r.REASONID = Guid.NewGuid().ToString();
            r.FLGDEL = "0";
            r.CREATEDATE = r.UPDATEDATE = DateTime.Now;
            EntityStore<ReturnReason>.Insert(r);
            return 1;
        }

        public int ReturnReasonManageBLL_Update(ReturnReason r)
        {
            // Throws KeyNotFoundException when the reason id does not exist.
            ReturnReason old = ReturnReasonManageBLL_Get(r);
            string error = Check(r);
            if (error != null) throw new ArgumentException(error);
            if (Same(r)) return -1;
            r.CREATEDATE = old.CREATEDATE; r.CREATEUSER = old.CREATEUSER; r.FLGDEL = old.FLGDEL ?? "0";
            r.UPDATEDATE = DateTime.Now;
            return EntityStore<ReturnReason>.Update(r, "REASONID");
        }

        public int ReturnReasonManageBLL_Delete(string selectKey)
        {
            return EntityStore<ReturnReason>.Delete("REASONID", StorageDict.Keys(selectKey));
        }

        public DataResult<DataPage> ReturnReasonManageBLL_GetList(ReturnReason filter, DataPage page)
        {
            return StorageDict.Page(() => EntityStore<ReturnReason>.Page(filter, page, "REASONNO"));
        }

        public DataTable ReturnReasonManageBLL_GetExportData(ReturnReason filter)
        {
            return EntityStore<ReturnReason>.Query(filter, "REASONNO");
        }

        /// <summary>A reason number that exists is updated.</summary>
        public DataResult<ImportMessage> ReturnReasonManageBLL_GetImportData(List<ReturnReason> rows)
        {
            return StorageDict.Import(rows, Check, r =>
            {
                // The existing reason is matched by number, and its id is copied onto the row so
                // that the update's duplicate check leaves that reason out.
                ReturnReason old = EntityStore<ReturnReason>.Get("REASONNO", r.REASONNO);
                if (old == null) { ReturnReasonManageBLL_Insert(r); return true; }
                r.REASONID = old.REASONID;
                ReturnReasonManageBLL_Update(r);
                return false;
            });
        }
    }
}
