/*
 * Maintains the mother/son cart relations: which son cart rides on which mother cart for a part,
 * plant, warehouse and line, plus the opening side. Insert, update and import all run Fill before
 * saving. Fill checks each referenced id against its master table and copies that table's code and
 * name onto the relation. Taken then rejects a second relation with the same six ids. Import first
 * turns codes into ids and finds the stored relation, and then calls the same insert or update
 * methods, so the same rules hold for both paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using QMFrameWork.Data;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// Mother/son cart relations (子母车关系, table MotherSonRelation): which son cart rides on which
    /// mother cart for a part of a plant on a line of a warehouse. One relation per mother, son, part,
    /// plant, warehouse and line; the codes and names are copied from their master tables.
    /// </summary>
    public class MotherSonRelationBLL
    {
        /// <summary>
        /// Maps the stored opening-side codes to their display names; import accepts either the
        /// code or the name.
        /// </summary>
        private static readonly Dictionary<string, string> CarOpens = new Dictionary<string, string>() { { "1", "左开" }, { "2", "右开" }, { "3", "双开" } };

        public DataResult<DataPage> DictMotherSonRelation_GetList(MotherSonRelation filter, DataPage page)
        {
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                // MSID closes the sort so rows with equal numbers keep a stable page order.
                result.Result = EntityStore<MotherSonRelation>.Page(filter, page, "MOTHERCARTYPENO, SONCARTYPENO, MATERIALNO, MSID");
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result.Ex = ex;
            }
            return result;
        }

        public MotherSonRelation DictMotherSonRelation_GetOne(MotherSonRelation keyOnly)
        {
            // May return null; Update checks for it.
            return EntityStore<MotherSonRelation>.Get("MSID", keyOnly.MSID);
        }

        /// <summary>-1 when the relation exists already.</summary>
        public int DictMotherSonRelation_Inster(MotherSonRelation info)
        {
            string error = Fill(info);
            if (error != null) throw new ArgumentException(error);
            // Compares against every stored relation, since a new relation has no MSID yet.
            if (Taken(info)) return -1;
            info.MSID = Guid.NewGuid().ToString();
            // Creator and updater are both the signed-in user.
            info.CREATEUSER = info.UPDATEUSER = PartMasterHelper.User();
            info.CREATEDATE = info.UPDATEDATE = DateTime.Now;
            info.FLGDEL = "0";
            EntityStore<MotherSonRelation>.Insert(info);
            return 1;
        }

        public int DictMotherSonRelation_Update(MotherSonRelation info)
        {
            MotherSonRelation old = DictMotherSonRelation_GetOne(info);
            if (old == null) throw new KeyNotFoundException("子母车关联关系不存在：" + info.MSID);
            string error = Fill(info);
            if (error != null) throw new ArgumentException(error);
            if (Taken(info)) return -1;
            // Creator, creation time and delete flag are taken from the stored row, so whatever
            // the form posts for them is ignored.
            info.CREATEUSER = old.CREATEUSER; info.CREATEDATE = old.CREATEDATE; info.FLGDEL = old.FLGDEL;
            info.UPDATEUSER = PartMasterHelper.User();
            info.UPDATEDATE = DateTime.Now;
            return EntityStore<MotherSonRelation>.Update(info, "MSID");
        }

        public int DictMotherSonRelation_Delete(string selectKey)
        {
            // Deletes without checking whether the relations are used elsewhere.
            return EntityStore<MotherSonRelation>.Delete("MSID", PartMasterHelper.Keys(selectKey));
        }

        /// <summary>The relations of filter; MSID may carry the selected keys ("a:b").</summary>
        public DataTable DictMotherSonRelation_Output(MotherSonRelation filter)
        {
            List<string> keys = PartMasterHelper.Keys(filter.MSID);
            // Cleared so the raw key list is not passed on as a filter value.
            filter.MSID = null;
            List<object> args = new List<object>(keys);
            // Keys sit first in args, so placeholder n matches key n. For example, "a:b" gives "
            // AND t.MSID IN (@p0, @p1)".
            string extra = keys.Count == 0 ? "" : " AND t.MSID IN (" + string.Join(", ", keys.Select((k, i) => "@p" + i)) + ")";
            return EntityStore<MotherSonRelation>.Query(filter, "MOTHERCARTYPENO, SONCARTYPENO, MATERIALNO, MSID", extra, args.ToArray());
        }

        /// <summary>Rows by codes (mother, son, part, plant, warehouse, line, opening side, remark); a known relation gets the new side and remark.</summary>
        public DataResult<ImportMessage> DictMotherSonRelation_Input(List<MotherSonRelation> list)
        {
            return PartMasterHelper.Import(list, (item, n) =>
            {
                // An unknown code gives a null id, and Fill then returns the matching "does not
                // exist" message as the row error.
                item.MOTHERCARTYPEID = Id("SELECT MOTHERCARTYPEID FROM MotherCarType WHERE MOTHERCARTYPENO = @p0", item.MOTHERCARTYPENO);
                item.SONCARTYPEID = Id("SELECT SONCARTYPEID FROM SonCarType WHERE SONCARTYPENO = @p0", item.SONCARTYPENO);
                item.WERKSID = Id("SELECT WerksId FROM Factory WHERE WerksNo = @p0", item.WERKSNO);
                // The part is looked up within the resolved plant, and the line within the
                // resolved warehouse.
                item.MATERIALID = Id("SELECT MATERIALID FROM Material WHERE MATERIALNO = @p0 AND WERKSID = @p1", item.MATERIALNO, item.WERKSID);
                item.CORPID = Id("SELECT CORPID FROM Corp WHERE CORPCODE = @p0", item.CORPCODE);
                item.LINEID = Id("SELECT LINEID FROM Line WHERE LINENO = @p0 AND CORPID = @p1", item.LINENO, item.CORPID);
                // For example, "右开" and "2" both become "2". Text that matches neither is kept as
                // it is, and Fill then rejects it.
                item.CAROPEN = CarOpens.Where(c => c.Key == item.CAROPEN || c.Value == item.CAROPEN).Select(c => c.Key).FirstOrDefault() ?? item.CAROPEN;
                string error = Fill(item);
                if (error != null) return error;
                // Convert.ToString turns a missing result into "", which selects the insert path.
                item.MSID = Convert.ToString(DataFactory.Scalar("SELECT MSID FROM MotherSonRelation WHERE MOTHERCARTYPEID = @p0 AND SONCARTYPEID = @p1 AND MATERIALID = @p2 AND WERKSID = @p3 AND CORPID = @p4 AND LINEID = @p5",
                    item.MOTHERCARTYPEID, item.SONCARTYPEID, item.MATERIALID, item.WERKSID, item.CORPID, item.LINEID));
                // Null and "" follow the import contract of inserted and updated. An exception
                // thrown here ends the whole import through the helper's catch.
                if (item.MSID == "") { DictMotherSonRelation_Inster(item); return null; }
                DictMotherSonRelation_Update(item);
                return "";
            });
        }

        /// <summary>Copies codes and names from the master tables; the reason when one is missing, else null.</summary>
        private static string Fill(MotherSonRelation info)
        {
            DataRow r = Row("SELECT MOTHERCARTYPENO, MOTHERCARTYPECONTENT FROM MotherCarType WHERE MOTHERCARTYPEID = @p0", info.MOTHERCARTYPEID);
            // The checks run in order and stop at the first missing reference, so only one reason
            // is reported per row.
            if (r == null) return "母车不存在";
            info.MOTHERCARTYPENO = r[0] as string; info.MOTHERCARTYPECONTENT = r[1] as string;
            if ((r = Row("SELECT SONCARTYPENO, SONCARTYPECONTENT FROM SonCarType WHERE SONCARTYPEID = @p0", info.SONCARTYPEID)) == null) return "子车不存在";
            info.SONCARTYPENO = r[0] as string; info.SONCARTYPECONTENT = r[1] as string;
            if ((r = Row("SELECT WerksNo, WerksName FROM Factory WHERE WerksId = @p0", info.WERKSID)) == null) return "工厂不存在";
            info.WERKSNO = r[0] as string; info.WERKSNAME = r[1] as string;
            // Part and line must belong to the given plant and warehouse; an id that exists only
            // elsewhere fails.
            if ((r = Row("SELECT MATERIALNO, MATERIALNAME FROM Material WHERE MATERIALID = @p0 AND WERKSID = @p1", info.MATERIALID, info.WERKSID)) == null) return "零件不存在";
            info.MATERIALNO = r[0] as string; info.MATERIALNAME = r[1] as string;
            if ((r = Row("SELECT CORPCODE, CORPNAME FROM Corp WHERE CORPID = @p0", info.CORPID)) == null) return "仓库不存在";
            info.CORPCODE = r[0] as string; info.CORPNAME = r[1] as string;
            if ((r = Row("SELECT LINENO, LINENAME FROM Line WHERE LINEID = @p0 AND CORPID = @p1", info.LINEID, info.CORPID)) == null) return "路线不存在";
            info.LINENO = r[0] as string; info.LINENAME = r[1] as string;
            string side;
            // Only the keys "1" to "3" pass; display names are translated only on import.
            if (string.IsNullOrEmpty(info.CAROPEN) || !CarOpens.TryGetValue(info.CAROPEN, out side)) return "开口方向不存在";
            info.CAROPENNAME = side;
            return null;
        }

        private static bool Taken(MotherSonRelation info)
        {
            // Excludes the relation's own MSID so an update does not find itself. Null becomes ""
            // so a new relation is compared with every row.
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM MotherSonRelation WHERE MOTHERCARTYPEID = @p0 AND SONCARTYPEID = @p1 AND MATERIALID = @p2 AND WERKSID = @p3 AND CORPID = @p4 AND LINEID = @p5 AND MSID <> @p6",
                info.MOTHERCARTYPEID, info.SONCARTYPEID, info.MATERIALID, info.WERKSID, info.CORPID, info.LINEID, info.MSID ?? "")) > 0;
        }

        private static DataRow Row(string sql, params object[] args)
        {
            // Null arguments are sent as empty strings.
            DataTable dt = DataFactory.Query(sql, args.Select(a => a ?? "").ToArray());
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        private static string Id(string sql, params object[] args)
        {
            // Keeps only the first match, read as a string from the first column; null when
            // nothing matches.
            DataRow r = Row(sql + " LIMIT 1", args);
            return r == null ? null : r[0] as string;
        }
    }
}
