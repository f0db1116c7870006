using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>Stock relocation (移库): one label or the chosen items of a bin move to another bin; the last move of each item is kept in StoragDynamic.</summary>
    public class StockMoveBLL
    {
        /// <summary>The stock row of a label; Result null when it is not in stock.</summary>
        public DataResult<Stock> StockMove_GetHu(string mathu)
        {
            return new DataResult<Stock> { Result = EntityStore<Stock>.Get("MATHU", mathu ?? ""), IsSuccess = true };
        }

        /// <summary>Whether the warehouse exists and is in use.</summary>
        public bool StockMove_CheckCORPID(string corpId)
        {
            return Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM Corp WHERE CORPID = @p0 AND COALESCE(FLGDEL,'0') <> '1'", corpId ?? "")) > 0;
        }

        /// <summary>The items in a bin (of the warehouse when given), by label.</summary>
        public List<Stock> Stock_GetListById(string corpId, string binId)
        {
            return EntityStore<Stock>.ToList(DataFactory.Query("SELECT * FROM Stock WHERE BINID = @p0 AND (@p1 IS NULL OR @p1 = '' OR CORPID = @p1) AND COALESCE(INOROUT,'') <> '2' ORDER BY MATHU", binId ?? "", corpId));
        }

        /// <summary>The bins of a warehouse not deleted (combo boxes).</summary>
        public DataTable StockMove_GetBins(string corpId)
        {
            return DataFactory.Query("SELECT BINID, BINNO FROM StorageBin WHERE CORPID = @p0 AND COALESCE(FLGDEL,'0') <> '1' ORDER BY BINNO", corpId ?? "");
        }

        /// <summary>Moves the stock rows to the target bin (NEWBINID): it must exist, differ from the old bin and not be locked for goods-in.</summary>
        private static DataResult<int> Move(StoragDynamic m, List<Stock> items)
        {
            DataResult<int> r = new DataResult<int>();
            DataTable bin = DataFactory.Query("SELECT BINID, BINNO, CORPID, CORPCODE, INSTORAGELOCK FROM StorageBin WHERE BINID = @p0 AND COALESCE(FLGDEL,'0') <> '1'", m.NEWBINID ?? "");
            if (bin.Rows.Count == 0) { r.Msg = "请选择目标库位"; return r; }
            DataRow b = bin.Rows[0];
            if (b["INSTORAGELOCK"].ToString() == "1") { r.Msg = "目标库位已锁定：" + b["BINNO"]; return r; }
            if (items.Count == 0) { r.Msg = "请选择要移库的零件"; return r; }
            if (items.Any(s => s.BINID == m.NEWBINID)) { r.Msg = "目标库位与原库位相同"; return r; }
            foreach (Stock s in items)
            {
                DataFactory.Execute("UPDATE Stock SET BINID = @p1, BINNO = @p2, CORPID = @p3, CORPCODE = @p4 WHERE STOCKINFOID = @p0", s.STOCKINFOID, b["BINID"], b["BINNO"], b["CORPID"], b["CORPCODE"]);
                DataFactory.Execute("DELETE FROM StoragDynamic WHERE STOCKINFOID = @p0", s.STOCKINFOID);
                EntityStore<StoragDynamic>.Insert(new StoragDynamic
                {
                    STOCKINFOID = s.STOCKINFOID, MATHU = s.MATHU, MATERIALID = s.MATERIALID, MATERIALNO = s.MATERIALNO,
                    OLDBINID = s.BINID, OLDBINNO = s.BINNO, CORPID = s.CORPID, CORPCODE = s.CORPCODE,
                    NEWBINID = b["BINID"].ToString(), NEWBINNO = b["BINNO"].ToString(), NEWCORPID = b["CORPID"].ToString(), NEWCORPCODE = b["CORPCODE"].ToString(),
                    DYNAMICSTATUS = "M", CREATEDATE = DateTime.Now, UPDATEDATE = DateTime.Now, UPDATEUSER = RequestBLL.User()
                });
                r.Result++;
            }
            r.IsSuccess = true;
            r.Msg = "移库" + r.Result + "件";
            return r;
        }

        /// <summary>Moves one label (MATHU) to the target bin.</summary>
        public DataResult<int> StockMove_OnlyMove(StoragDynamic m)
        {
            Stock s = EntityStore<Stock>.Get("MATHU", m.MATHU ?? "");
            if (s == null) return new DataResult<int> { Msg = "条码不存在：" + m.MATHU };
            return Move(m, new List<Stock> { s });
        }

        /// <summary>Moves the chosen items (STOCKS, STOCKINFOIDs ':'-joined) of the source bin (OLDBINID) to the target bin.</summary>
        public DataResult<int> PLP_StockMove(StoragDynamic m)
        {
            List<Stock> items = (m.STOCKS ?? "").Split(':').Where(x => x != "").Select(id => EntityStore<Stock>.Get("STOCKINFOID", id)).ToList();
            if (items.Any(s => s == null || s.BINID != m.OLDBINID)) return new DataResult<int> { Msg = "所选零件不在原库位中" };
            return Move(m, items);
        }
    }
}
