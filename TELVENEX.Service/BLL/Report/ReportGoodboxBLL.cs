using System.Collections.Generic;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>
    /// 料箱汇总: the goods-box summary slips of PLP printing (PrintGoodsBoxInfo; the box number is
    /// MATERIALSGATHERID, printed or not by PRINTFLG) and the picking forms (GETMATERIALSNO) of one
    /// slip's lines (PrintGoodsBoxDetailInfo).
    /// </summary>
    public class ReportGoodboxBLL
    {
        private const string Status = "CASE WHEN t.PRINTFLG = '1' THEN '已打印' ELSE '未打印' END";

        public DataResult<DataPage> GetRepGoodboxList(RepGoodBoxInfo c, DataPage page)
        {
            return ReportWhere.Result(() => new ReportWhere().Like("t.MATERIALSGATHERID", c.GOODBOXNO).Like(Status, c.GOODBOXSTATUS).Like("t.CREATEDATE", c.CREATEDATE)
                .Like("CONCAT(COALESCE(t.GETMATERIALSNO, ''), ',', COALESCE((SELECT GROUP_CONCAT(d.GETMATERIALSNO) FROM PrintGoodsBoxDetailInfo d WHERE d.MATERIALSGATHERID = t.MATERIALSGATHERID), ''))", c.GETMATERIALSNO)
                .Page(page, "SELECT t.MATERIALSGATHERID AS GOODBOXNO, " + Status + " AS GOODBOXSTATUS, t.CREATEDATE, t.GETMATERIALSNO FROM PrintGoodsBoxInfo t", "t.CREATEDATE DESC, t.MATERIALSGATHERID"));
        }

        public List<RepGoodBoxDetailInfo> GetRepGoodboxDetailList(RepGoodBoxDetailInfo c)
        {
            return EntityStore<RepGoodBoxDetailInfo>.ToList(new ReportWhere().And("d.MATERIALSGATHERID = {0}", c.GOODBOXNO ?? "")
                .All("SELECT DISTINCT d.MATERIALSGATHERID AS GOODBOXNO, d.GETMATERIALSNO FROM PrintGoodsBoxDetailInfo d", "d.GETMATERIALSNO"));
        }
    }
}
