using System;
using System.Collections.Generic;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// Self-made-part picking slips (自制件领料单, table EKBHomemade): printing the slips (INOUT empty),
    /// reprinting them after finished-goods-in (INOUT "IN") and correcting the quantity of abnormal
    /// ones (INOUT "OUT").
    /// </summary>
    public class EKBPrintBLL
    {
        private static DataResult<DataPage> List(EKBHomemade f, DataPage page, string inout)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                EKBHomemade filter = new EKBHomemade { CORPID = f.CORPID, WERKSID = f.WERKSID, MATERIALID = f.MATERIALID, SENDPLACEID = f.SENDPLACEID, MATERIALNO = f.MATERIALNO, PREPAIRFORMID = f.PREPAIRFORMID };
                string extra = (inout == null ? "AND COALESCE(t.INOUT,'') = ''" : "AND t.INOUT = @p2") + " AND (@p0 IS NULL OR t.REQUESTDATA >= @p0) AND (@p1 IS NULL OR t.REQUESTDATA <= @p1)";
                r.Result = EntityStore<EKBHomemade>.Page(filter, page, "t.REQUESTDATA DESC, t.REQUESTTIME DESC, t.PREPAIRFORMID", extra, f.REQUIREDATEBEGIN, f.REQUIREDATEEND, inout);
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        private static List<EKBHomemade> Slips(string column, string ids)
        {
            return (ids ?? "").Split(':', ',').Where(x => x != "").SelectMany(id => EntityStore<EKBHomemade>.Find(column, id)).ToList();
        }

        private static int MarkPrinted(List<EKBHomemade> slips)
        {
            int n = 0;
            foreach (EKBHomemade s in slips)
                n += DataFactory.Execute("UPDATE EKBHomemade SET LOOKCARDPRINT = '1', PRINTDATE = @p1, PRINTTIME1 = @p2, PRINTUSER = @p3 WHERE PREPAIRFORMID = @p0",
                    s.PREPAIRFORMID, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("HH:mm:ss"), RequestBLL.User());
            return n;
        }

        /// <summary>One page of the picking slips by warehouse, plant, part, delivery point and request date.</summary>
        public DataResult<DataPage> PrintPURCHASEFORM_List(EKBHomemade f, DataPage page) { return List(f, page, null); }

        /// <summary>The slips of the requests (REQUESTIDs ':'-joined) to print; they are marked printed.</summary>
        public List<EKBHomemade> PiringEKBPrintList(string ids)
        {
            List<EKBHomemade> slips = Slips("REQUESTID", ids);
            MarkPrinted(slips);
            return slips;
        }

        /// <summary>One page of the finished-goods-in slips, normal (INOUT "IN") or abnormal ("OUT").</summary>
        public DataResult<DataPage> PrintEKBIn_List(EKBHomemade f, DataPage page) { return List(f, page, f.INOUT ?? "IN"); }

        /// <summary>The slips (PREPAIRFORMIDs ':'-joined) to reprint.</summary>
        public List<EKBHomemade> EKBInReprint(string ids) { return Slips("PREPAIRFORMID", ids); }

        /// <summary>Records the reprint of the slips; Result false when none was found.</summary>
        public DataResult<bool> EKBInReprintFix(string ids)
        {
            DataResult<bool> r = new DataResult<bool>();
            r.Result = r.IsSuccess = MarkPrinted(Slips("PREPAIRFORMID", ids)) > 0;
            return r;
        }

        /// <summary>The slip keyed id as a prepared form with its quantity (CONTENT).</summary>
        public PrepairForm PrintPrepirFormSelect(string id)
        {
            EKBHomemade s = EntityStore<EKBHomemade>.Get("PREPAIRFORMID", id ?? "");
            if (s == null) throw new KeyNotFoundException("领料单不存在：" + id);
            return new PrepairForm { PREPAIRFORMID = s.PREPAIRFORMID, MATERIALNO = s.MATERIALNO, CONTENT = s.CONTENT > 0 ? s.CONTENT : s.MATCOUNT };
        }

        /// <summary>Stores the corrected quantity (a whole number, not negative) of the slips and records the reprint; the count changed.</summary>
        public int EKBInReprintFixNum(string ids, string content)
        {
            int n;
            if (!int.TryParse(content, out n) || n < 0) throw new ArgumentException("数量必须是不小于0的整数：" + content);
            List<EKBHomemade> slips = Slips("PREPAIRFORMID", ids);
            foreach (EKBHomemade s in slips)
                DataFactory.Execute("UPDATE EKBHomemade SET CONTENT = @p1, MATCOUNT = @p1 WHERE PREPAIRFORMID = @p0", s.PREPAIRFORMID, n);
            return MarkPrinted(slips);
        }
    }
}
