/*
 * Maintains per-plant CKD batch priority entries, each a filter type code and filter text with a
 * PRIORITY position. Save and Update both run Check, which validates the entry and fills the type
 * and plant texts, then Taken, which refuses a second entry with the same plant, type and text.
 * Import resolves the plant and type from the sheet and routes each row to Save or Update. Move
 * renumbers the plant's whole list after swapping two neighbours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVENEX.Entity;
using TELVENEX.Model.Dict;
using TELVENEX.Service.Data;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// CKD batch priorities (CKD批次优先级, table CKDBatchPriority): per plant, a filter (type and
    /// text) with its place in the plant's order (PRIORITY 1, 2, ...). A plant has one entry per
    /// filter.
    /// </summary>
    public class CKDBatchPriorityBLL
    {
        /// <summary>
        /// Check accepts only the codes, while import also accepts the display names.
        /// </summary>
        private static readonly Dictionary<string, string> FilterTypes = new Dictionary<string, string>() { { "1", "批次号" }, { "2", "零件号" }, { "3", "供应商" } };

        public CKDBatchPriority ckdbatchpriority_Get(CKDBatchPriority keyOnly)
        {
            // Update treats a null result as a missing entry.
            return EntityStore<CKDBatchPriority>.Get("CKDBATCHPRIORITYID", keyOnly.CKDBATCHPRIORITYID);
        }

        public DataPage ckdbatchpriority_GetList(CKDBatchPriority filter, DataPage page)
        {
            // Sorted by plant number, priority and key.
            return EntityStore<CKDBatchPriority>.Page(filter, page, "WERKSNO, PRIORITY, CKDBATCHPRIORITYID");
        }

        /// <summary>-1 when the plant already has this filter; a priority left 0 puts it last.</summary>
        public int ckdbatchpriority_Save(CKDBatchPriority info)
        {
            Check(info);
            // Taken runs after Check so that it compares against the checked plant.
            if (Taken(info)) return -1;
            info.CKDBATCHPRIORITYID = Guid.NewGuid().ToString();
            // With no priority given, the entry goes last: a plant with priorities 1..4 gets 5,
            // and a plant with none gets 1 through IFNULL. A positive priority is stored as given.
            if (info.PRIORITY <= 0) info.PRIORITY = Convert.ToInt32(DataFactory.Scalar("SELECT IFNULL(MAX(PRIORITY), 0) FROM CKDBatchPriority WHERE WERKSID = @p0", info.WERKSID)) + 1;
            info.CREATEUSER = info.UPDATEUSER = PartMasterHelper.User();
            info.CREATEDATE = info.UPDATEDATE = DateTime.Now;
            // New entries start with FLGDEL "0".
            info.FLGDEL = "0";
            EntityStore<CKDBatchPriority>.Insert(info);
            return 1;
        }

        public int ckdbatchpriority_Update(CKDBatchPriority info)
        {
            CKDBatchPriority old = ckdbatchpriority_Get(info);
            // An unknown key throws before any validation.
            if (old == null) throw new KeyNotFoundException("CKD批次优先级不存在：" + info.CKDBATCHPRIORITYID);
            Check(info);
            if (Taken(info)) return -1;
            // A priority of 0 or less keeps the stored position.
            if (info.PRIORITY <= 0) info.PRIORITY = old.PRIORITY;
            // The creation fields and FLGDEL come from the stored row, so an update cannot change
            // them.
            info.CREATEUSER = old.CREATEUSER; info.CREATEDATE = old.CREATEDATE; info.FLGDEL = old.FLGDEL;
            info.UPDATEUSER = PartMasterHelper.User();
            info.UPDATEDATE = DateTime.Now;
            return EntityStore<CKDBatchPriority>.Update(info, "CKDBATCHPRIORITYID");
        }

        public int ckdbatchpriority_Delete(string selectKey)
        {
            // Deleting does not renumber the plant's remaining priorities; the next Move does.
            return EntityStore<CKDBatchPriority>.Delete("CKDBATCHPRIORITYID", PartMasterHelper.Keys(selectKey));
        }

        public DataTable ckdbatchpriority_ExportExcel(CKDBatchPriority filter)
        {
            return EntityStore<CKDBatchPriority>.Query(filter, "WERKSNO, PRIORITY, CKDBATCHPRIORITYID");
        }

        /// <summary>Rows (FILTERTYPE code or name, FILTERSTRING, PRIORITY, WERKSNO, ISACTIVE): a known filter of the plant is updated.</summary>
        public DataResult<ImportMessage> ckdbatchpriority_ExcelInport(List<CKDBatchPriority> list)
        {
            return PartMasterHelper.Import(list, (item, n) =>
            {
                // The plant is looked up by number, and a missing one converts to an empty string.
                item.WERKSID = Convert.ToString(DataFactory.Scalar("SELECT WerksId FROM Factory WHERE WerksNo = @p0 LIMIT 1", item.WERKSNO ?? ""));
                if (item.WERKSID == "") return "工厂不存在";
                // Accepts the code or its display name and yields the code, e.g. "2" or its name
                // both give "2".
                string code = FilterTypes.Where(t => t.Key == item.FILTERTYPE || t.Value == item.FILTERTYPE).Select(t => t.Key).FirstOrDefault();
                if (code == null) return "筛选类型不存在";
                if (string.IsNullOrEmpty(item.FILTERSTRING)) return "筛选内容不能为空";
                item.FILTERTYPE = code;
                // The key of the plant's entry with the same type and text, or an empty string
                // when there is none.
                item.CKDBATCHPRIORITYID = Convert.ToString(DataFactory.Scalar("SELECT CKDBATCHPRIORITYID FROM CKDBatchPriority WHERE WERKSID = @p0 AND FILTERTYPE = @p1 AND FILTERSTRING = @p2", item.WERKSID, code, item.FILTERSTRING));
                // Save and Update run Check again, which rewrites WERKSNO and FILTERTYPECONTENT
                // from the database.
                if (item.CKDBATCHPRIORITYID == "") { ckdbatchpriority_Save(item); return null; }
                ckdbatchpriority_Update(item);
                return "";
            });
        }

        /// <summary>Moves the entry one place up in its plant's order: 9 = already first, 10 = not found.</summary>
        public int ckdbatchpriority_Forward(CKDBatchPriority keyOnly)
        {
            return Move(keyOnly.CKDBATCHPRIORITYID, -1);
        }

        /// <summary>Moves the entry one place down: 9 = already last, 10 = not found.</summary>
        public int ckdbatchpriority_Backone(CKDBatchPriority keyOnly)
        {
            return Move(keyOnly.CKDBATCHPRIORITYID, 1);
        }

        /// <summary>Swaps the entry with its neighbour and numbers the plant's entries 1, 2, ... in the new order.</summary>
        private static int Move(string id, int step)
        {
            // 10 when the id is unknown.
            CKDBatchPriority item = EntityStore<CKDBatchPriority>.Get("CKDBATCHPRIORITYID", id);
            if (item == null) return 10;
            // <=> is MySQL's null-safe equality, so entries without a plant form their own list.
            // Ties in PRIORITY are ordered by key.
            List<CKDBatchPriority> order = EntityStore<CKDBatchPriority>.ToList(DataFactory.Query("SELECT * FROM CKDBatchPriority WHERE WERKSID <=> @p0 ORDER BY PRIORITY, CKDBATCHPRIORITYID", item.WERKSID));
            int i = order.FindIndex(o => o.CKDBATCHPRIORITYID == id);
            // 9 when the neighbour would fall outside the list, e.g. index 0 with step -1.
            if (i + step < 0 || i + step >= order.Count) return 9;
            // Swaps the entry with its neighbour in the list; item already holds the entry being
            // moved.
            order[i] = order[i + step];
            order[i + step] = item;
            // Every entry gets its 1-based position. For example, A=1, B=3, C=3 with C moved up
            // becomes A=1, C=2, B=3.
            for (int k = 0; k < order.Count; k++)
                DataFactory.Execute("UPDATE CKDBatchPriority SET PRIORITY = @p0 WHERE CKDBATCHPRIORITYID = @p1", k + 1, order[k].CKDBATCHPRIORITYID);
            return 1;
        }

        /// <summary>Fills the plant and filter type texts; a missing plant, type or filter text is refused.</summary>
        private static void Check(CKDBatchPriority info)
        {
            string type;
            // The type must be one of the three codes; a display name is refused here.
            if (string.IsNullOrEmpty(info.FILTERTYPE) || !FilterTypes.TryGetValue(info.FILTERTYPE, out type)) throw new ArgumentException("请选择筛选类型");
            if (string.IsNullOrEmpty(info.FILTERSTRING)) throw new ArgumentException("筛选内容不能为空");
            // A null plant becomes an empty string, which matches no plant and leads to the
            // select-plant error.
            DataTable plant = DataFactory.Query("SELECT WerksNo, WerksName FROM Factory WHERE WerksId = @p0", info.WERKSID ?? "");
            if (plant.Rows.Count == 0) throw new ArgumentException("请选择工厂");
            // The type text and plant number and name are always overwritten from the lookups.
            info.FILTERTYPECONTENT = type;
            info.WERKSNO = plant.Rows[0][0] as string;
            info.WERKSNAME = plant.Rows[0][1] as string;
            // A missing active flag defaults to "1".
            if (string.IsNullOrEmpty(info.ISACTIVE)) info.ISACTIVE = "1";
        }

        private static bool Taken(CKDBatchPriority info)
        {
            // Counts other entries with the same plant, type and text. The key test leaves out the
            // entry itself on update, and ?? "" lets an entry with no key compare against all
            // rows.
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM CKDBatchPriority WHERE WERKSID = @p0 AND FILTERTYPE = @p1 AND FILTERSTRING = @p2 AND CKDBATCHPRIORITYID <> @p3", info.WERKSID, info.FILTERTYPE, info.FILTERSTRING, info.CKDBATCHPRIORITYID ?? "")) > 0;
        }
    }
}
