using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Service.Data;
using TELVENEX.Stubs.Sap;

namespace TELVENEX.MD.BLL.Dict
{
    /// <summary>
    /// The delivery places (要货地, table Placedis): a place number is unique within its plant; OUT
    /// "1" marks an external warehouse. Every saved place is posted to SAP.
    /// </summary>
    public class PlacedisManageBLL
    {
        private static string Key(Placedis p) { return p.WERKSNO + "/" + p.PLACEDISNO; }

        /// <summary>Fills plant and warehouse from their id or number/code; the error text or null.</summary>
        private static string Fill(Placedis p)
        {
            string werks = string.IsNullOrEmpty(p.WERKSID) ? p.WERKSNO : p.WERKSID;
            Factory f = string.IsNullOrEmpty(werks) ? null : EntityStore<Factory>.Get("WerksId", werks) ?? EntityStore<Factory>.Get("WerksNo", werks);
            if (f == null) return "工厂不存在：" + werks;
            p.WERKSID = f.WerksId; p.WERKSNO = f.WerksNo; p.WERKSNAME = f.WerksName;
            Corp c = StorageDict.Corp(string.IsNullOrEmpty(p.CORPID) ? p.CORPCODE : p.CORPID);
            if (c == null) return "仓库不存在：" + (p.CORPID ?? p.CORPCODE);
            p.CORPID = c.CORPID; p.CORPCODE = c.CORPCODE; p.CORPNAME = c.CORPNAME;
            if (string.IsNullOrEmpty(p.PLACEDISNO)) return "要货地编号不能为空";
            p.OUT = p.OUT == "1" ? "1" : "0";
            p.UPDATEDATE = DateTime.Now;
            return null;
        }

        /// <summary>Inserts or updates p with quoted column names (the table has a column named OUT, a reserved word).</summary>
        private static int Save(Placedis p, bool insert)
        {
            string[] cols = EntityStore<Placedis>.Columns;
            object[] args = cols.Select(c => { object v = typeof(Placedis).GetProperty(c).GetValue(p, null); return v is DateTime && (DateTime)v == DateTime.MinValue ? null : v; }).ToArray();
            if (insert) return DataFactory.Execute("INSERT INTO Placedis (" + string.Join(", ", cols.Select(c => "`" + c + "`")) + ") VALUES (" + string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")", args);
            return DataFactory.Execute("UPDATE Placedis SET " + string.Join(", ", cols.Select((c, i) => "`" + c + "` = @p" + i)) + " WHERE PLACEDISID = @p" + Array.IndexOf(cols, "PLACEDISID"), args);
        }

        private static Placedis Same(Placedis p)
        {
            return EntityStore<Placedis>.Find("WERKSID", p.WERKSID).FirstOrDefault(x => x.PLACEDISNO == p.PLACEDISNO && x.PLACEDISID != p.PLACEDISID);
        }

        public DataResult<Placedis> PlacedisManageBLL_Get(Placedis keyOnly)
        {
            DataResult<Placedis> r = new DataResult<Placedis>() { Result = EntityStore<Placedis>.Get("PLACEDISID", keyOnly.PLACEDISID) };
            if (r.Result == null) throw new KeyNotFoundException("要货地不存在：" + keyOnly.PLACEDISID);
            r.IsSuccess = true;
            return r;
        }

        /// <summary>-1 when the plant has the number already, -2 when SAP refused it (nothing is kept).</summary>
        public int PlacedisManageBLL_Insert(Placedis p)
        {
            string error = Fill(p);
            if (error != null) throw new ArgumentException(error);
            p.PLACEDISID = null;
            if (Same(p) != null) return -1;
            if (SapStorage.Post("PLACEDIS", Key(p), p) != null) return -2;
            p.PLACEDISID = Guid.NewGuid().ToString();
            p.FLGDEL = "0";
            p.CREATEDATE = p.UPDATEDATE;
            return Save(p, true);
        }

        public int PlacedisManageBLL_Update(Placedis p)
        {
            Placedis old = EntityStore<Placedis>.Get("PLACEDISID", p.PLACEDISID);
            if (old == null) throw new KeyNotFoundException("要货地不存在：" + p.PLACEDISID);
            string error = Fill(p);
            if (error != null) throw new ArgumentException(error);
            if (Same(p) != null) return -1;
            if (SapStorage.Post("PLACEDIS", Key(p), p) != null) return -2;
            p.CREATEDATE = old.CREATEDATE; p.CREATEUSERNAME = old.CREATEUSERNAME; p.FLGDEL = old.FLGDEL ?? "0";
            return Save(p, false);
        }

        /// <summary>Deletes the selected places; none (Msg says why) when a workstation fixture record uses one.</summary>
        public DataResult<int> PlacedisManageBLL_Delete(string selectKey)
        {
            string[] keys = StorageDict.Keys(selectKey);
            foreach (string k in keys)
                if (Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM GWQJ WHERE PLACEDISID = @p0 OR T_B_PLACEDISID = @p0", k)) > 0)
                    return new DataResult<int>() { Msg = "要货地" + EntityStore<Placedis>.Get("PLACEDISID", k).PLACEDISNO + "已被工站零件关系使用，不能删除" };
            return new DataResult<int>() { IsSuccess = true, Result = EntityStore<Placedis>.Delete("PLACEDISID", keys) };
        }

        public DataPage PlacedisManageBLL_GetList(Placedis filter, DataPage page)
        {
            filter.OUT = null;
            return EntityStore<Placedis>.Page(filter, page, "WERKSNO, PLACEDISNO");
        }

        /// <summary>The places matching filter; only the selected ones when PLACEDISID holds keys.</summary>
        public DataTable PlacedisManageBLL_GetExportData(Placedis filter)
        {
            string[] keys = StorageDict.Keys(filter.PLACEDISID);
            filter.PLACEDISID = null; filter.OUT = null;
            return EntityStore<Placedis>.Query(filter, "WERKSNO, PLACEDISNO", keys.Length == 0 ? "" : "AND t.PLACEDISID IN (" + string.Join(", ", keys.Select((k, i) => "@p" + i)) + ")", keys);
        }

        /// <summary>Rows name plant and warehouse by number/code; a number already in the plant is updated.</summary>
        public DataResult<ImportMessage> PlacedisManageBLL_GetImportData(List<Placedis> rows)
        {
            return StorageDict.Import(rows, p => Fill(p), p =>
            {
                Placedis old = EntityStore<Placedis>.Find("WERKSID", p.WERKSID).FirstOrDefault(x => x.PLACEDISNO == p.PLACEDISNO);
                if (old == null) { PlacedisManageBLL_Insert(p); return true; }
                p.PLACEDISID = old.PLACEDISID; p.OUT = old.OUT; p.REMARK = old.REMARK;
                PlacedisManageBLL_Update(p);
                return false;
            });
        }

        /// <summary>Posts every delivery place to SAP.</summary>
        public DataResult<int> PlacedisManageBLL_SapSyn()
        {
            return SapSync.Push(EntityStore<Placedis>.ToList(DataFactory.Query("SELECT * FROM Placedis")), p => SapStorage.Post("PLACEDIS", Key(p), p), "要货地");
        }
    }
}
