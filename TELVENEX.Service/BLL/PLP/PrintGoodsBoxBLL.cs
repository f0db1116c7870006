using System;
using System.Collections.Generic;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Print
{
    /// <summary>Goods-box summary slips (料箱汇总单, PrintGoodsBoxInfo) and their utensil lines (PrintGoodsBoxDetailInfo).</summary>
    public class PrintGoodsBoxBLL
    {
        /// <summary>One page of the slips by number, creator, print flag ("1" printed, "0" not) and creation time.</summary>
        public DataResult<DataPage> GETGOODSGBOXLIST(PrintGoodsBoxInfo f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                PrintGoodsBoxInfo filter = new PrintGoodsBoxInfo { GETMATERIALSNO = f.GETMATERIALSNO, CREATEUSER = f.CREATEUSER };
                string extra = "AND (@p0 IS NULL OR @p0 = '' OR COALESCE(t.PRINTFLG,'0') = @p0) AND (@p1 IS NULL OR @p1 = '' OR t.CREATEDATE >= @p1) AND (@p2 IS NULL OR @p2 = '' OR t.CREATEDATE <= @p2)";
                string end = f.CREATEDATEEND != null && f.CREATEDATEEND.Length == 10 ? f.CREATEDATEEND + " 23:59:59" : f.CREATEDATEEND;
                r.Result = EntityStore<PrintGoodsBoxInfo>.Page(filter, page, "t.CREATEDATE DESC, t.GETMATERIALSNO", extra, f.PRINTFLG, (f.CREATEDATEBEGIN ?? "").Replace('T', ' '), (end ?? "").Replace('T', ' '));
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>The utensil lines of the slip numbered no.</summary>
        public List<PrintGoodsBoxDetailInfo> GETGOODSGBOXDETAILLIST(string no)
        {
            return EntityStore<PrintGoodsBoxDetailInfo>.ToList(DataFactory.Query("SELECT d.* FROM PrintGoodsBoxDetailInfo d WHERE d.MATERIALSGATHERID IN (SELECT MATERIALSGATHERID FROM PrintGoodsBoxInfo WHERE GETMATERIALSNO = @p0) ORDER BY d.IMPLEMENTSMODLE", no ?? ""));
        }

        /// <summary>The slip keyed id (MATERIALSGATHERID).</summary>
        public PrintGoodsBoxInfo GETLIAOXIANGDETAIL(string id)
        {
            PrintGoodsBoxInfo s = EntityStore<PrintGoodsBoxInfo>.Get("MATERIALSGATHERID", id ?? "");
            if (s == null) throw new KeyNotFoundException("料箱汇总单不存在：" + id);
            return s;
        }

        /// <summary>The utensil lines of the slip keyed id.</summary>
        public List<PrintGoodsBoxDetailInfo> GETLIAOXIANGDETAILLIST(string id)
        {
            return EntityStore<PrintGoodsBoxDetailInfo>.Find("MATERIALSGATHERID", id ?? "").OrderBy(d => d.IMPLEMENTSMODLE).ToList();
        }

        /// <summary>Marks the slips (ids ':'-joined) printed by the current user; Result false when none was found.</summary>
        public DataResult<bool> UPDATEPRINTSTATE(string ids)
        {
            DataResult<bool> r = new DataResult<bool>();
            foreach (string id in (ids ?? "").Split(':').Where(x => x != ""))
                if (DataFactory.Execute("UPDATE PrintGoodsBoxInfo SET PRINTFLG = '1', PRINTUSER = @p1, PRINTDATE = @p2 WHERE MATERIALSGATHERID = @p0", id, RequestBLL.User(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) > 0)
                    r.Result = true;
            r.IsSuccess = r.Result;
            return r;
        }
    }
}
