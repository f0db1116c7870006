using System;
using System.Collections.Generic;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.PLP.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Business
{
    /// <summary>
    /// Returned goods (退货): booking a return into a bin (退货上架) or into the staging area
    /// (备货区退货); each booking is a row of ReturnSearchInfo, which the returned-goods search lists.
    /// </summary>
    public class ReturnBinBLL
    {
        /// <summary>The stock of a label (STOCKINFOID, MATHU, MATERIALID, MATERIALNO, CORPID, CORPCODE, BINID, BINNO).</summary>
        public DataTable ReturnBin_GetStockByHu(string mathu)
        {
            return DataFactory.Query("SELECT STOCKINFOID, MATHU, MATERIALID, MATERIALNO, CORPID, CORPCODE, BINID, BINNO FROM Stock WHERE MATHU = @p0", mathu ?? "");
        }

        /// <summary>The part of a part number (MATERIALID, MATERIALNO, MATERIALNAME, WERKSID, WERKSNO).</summary>
        public DataTable ReturnBin_GetMaterialByNo(string materialNo)
        {
            return DataFactory.Query("SELECT MATERIALID, MATERIALNO, MATERIALNAME, WERKSID, WERKSNO FROM Material WHERE MATERIALNO = @p0 AND COALESCE(FLGDEL,'0') <> '1'", materialNo ?? "");
        }

        /// <summary>The bins (BINID, BINNO, CORPID, CORPCODE) kept for the part of a label or part number, at the workstation's line when one is given.</summary>
        public DataTable ReturnBin_GetBinByWorkID(string no, string workid)
        {
            string mat = Convert.ToString(no.Length >= 20 ? DataFactory.Scalar("SELECT MATERIALID FROM Stock WHERE MATHU = @p0", no.Substring(0, 20)) : DataFactory.Scalar("SELECT MATERIALID FROM Material WHERE MATERIALNO = @p0 AND COALESCE(FLGDEL,'0') <> '1'", no));
            return DataFactory.Query("SELECT b.BINID, b.BINNO, b.CORPID, b.CORPCODE FROM StorageBin b WHERE (b.MATERIALID = @p0 OR EXISTS (SELECT 1 FROM MaterialStorageBin m WHERE m.BINID = b.BINID AND m.MATERIALID = @p0)) AND COALESCE(b.FLGDEL,'0') <> '1'"
                + " AND (@p1 IS NULL OR @p1 = '' OR b.LINEID IN (SELECT w.LINEID FROM WorkStation w WHERE w.WORKSTATID = @p1)) ORDER BY b.BINNO", mat ?? "", workid);
        }

        /// <summary>A return of a scanned label into a bin: the label is in stock, the bin exists, the amount is positive and a reason is given; the label moves to the bin.</summary>
        public DataResult ReturnBin_BuildReturnBin(BuildReturnBinInfo info)
        {
            if (string.IsNullOrEmpty(info.JBarCode)) return new DataResult { Msg = "退货上架请扫描包装条码：" + info.MaterialNo };
            DataTable bin = DataFactory.Query("SELECT BINID, BINNO, CORPID, CORPCODE FROM StorageBin WHERE (BINID = @p0 OR BINNO = @p1) AND COALESCE(FLGDEL,'0') <> '1'", info.BinID ?? "", info.BinNO ?? "");
            return Book(info, bin.Rows.Count > 0 ? bin.Rows[0] : null, true, "上架");
        }

        /// <summary>A return into the staging area: a label (bin checked unless IsCheckLoc is "1") or a part number with warehouse, bin and amount.</summary>
        public DataResult ReturnBin_CorpReturnBin(BuildReturnBinInfo info)
        {
            string binNo = !string.IsNullOrEmpty(info.JBarCode) ? info.BinID : info.BinNO;
            DataTable bin = DataFactory.Query("SELECT BINID, BINNO, CORPID, CORPCODE FROM StorageBin WHERE BINNO = @p0 AND (CORPID = @p1 OR @p1 IS NULL OR @p1 = '') AND COALESCE(FLGDEL,'0') <> '1'", binNo ?? "", info.CorpID);
            return Book(info, bin.Rows.Count > 0 ? bin.Rows[0] : null, info.IsCheckLoc != "1", "备货区");
        }

        private static DataResult Book(BuildReturnBinInfo info, DataRow bin, bool binRequired, string status)
        {
            DataResult r = new DataResult();
            ReturnSearchInfo row = new ReturnSearchInfo { ID = Guid.NewGuid().ToString(), MOTOCODE = info.MotorCode, BATCH = info.Batch, DYNAMICSTATUS = status, PRORETURNREASON = info.ReturnReason };
            Stock stock = null;
            if (!string.IsNullOrEmpty(info.JBarCode))
            {
                stock = EntityStore<Stock>.Get("MATHU", info.JBarCode);
                if (stock == null) { r.Msg = "条码不存在：" + info.JBarCode; return r; }
                row.MATHU = stock.MATHU; row.MATERIALID = stock.MATERIALID; row.MATERIALNO = stock.MATERIALNO; row.CORPID = stock.CORPID; row.CORPCODE = stock.CORPCODE; row.BINID = stock.BINID; row.BINNO = stock.BINNO;
            }
            else
            {
                DataTable mat = DataFactory.Query("SELECT MATERIALID FROM Material WHERE MATERIALNO = @p0 AND COALESCE(FLGDEL,'0') <> '1'", info.MaterialNo ?? "");
                if (mat.Rows.Count == 0) { r.Msg = "零件号不存在：" + info.MaterialNo; return r; }
                if (string.IsNullOrEmpty(info.CorpID)) { r.Msg = "请选择仓库"; return r; }
                row.MATERIALNO = info.MaterialNo; row.MATERIALID = mat.Rows[0][0].ToString(); row.CORPID = info.CorpID; row.BINNO = info.BinNO;
            }
            if (bin == null && binRequired) { r.Msg = "库位不存在"; return r; }
            if (info.MatCount <= 0) { r.Msg = "数量必须大于0"; return r; }
            if (string.IsNullOrEmpty(info.ReturnReason)) { r.Msg = "请选择退货原因"; return r; }
            if (bin != null)
            {
                row.BINID = bin["BINID"].ToString(); row.BINNO = bin["BINNO"].ToString(); row.CORPID = bin["CORPID"].ToString(); row.CORPCODE = bin["CORPCODE"].ToString();
                if (stock != null) DataFactory.Execute("UPDATE Stock SET BINID = @p1, BINNO = @p2, CORPID = @p3, CORPCODE = @p4 WHERE STOCKINFOID = @p0", stock.STOCKINFOID, row.BINID, row.BINNO, row.CORPID, row.CORPCODE);
            }
            string user = RequestBLL.User() ?? "";
            row.MATCOUNT = info.MatCount.ToString();
            row.CREATEUSER = user;
            row.USERDES = user.Length > 15 ? user.Substring(0, 15) : user;
            row.CREATEDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            EntityStore<ReturnSearchInfo>.Insert(row);
            r.IsSuccess = true;
            r.Msg = "退货成功：" + (row.MATHU ?? row.MATERIALNO) + " 数量 " + row.MATCOUNT;
            return r;
        }

        private static string Conditions(ReturnSearchInfo f, List<object> args)
        {
            string where = " WHERE 1=1";
            foreach (KeyValuePair<string, string> c in new Dictionary<string, string> { { "MATERIALID", f.MATERIALID }, { "BINID", f.BINID }, { "CORPID", f.CORPID } })
                if (!string.IsNullOrEmpty(c.Value)) { where += " AND t." + c.Key + " = @p" + args.Count; args.Add(c.Value); }
            foreach (KeyValuePair<string, string> c in new Dictionary<string, string> { { "MATHU", f.MATHU }, { "MATERIALNO", f.MATERIALNO }, { "BINNO", f.BINNO }, { "CORPCODE", f.CORPCODE }, { "USERDES", f.USERDES } })
                if (!string.IsNullOrEmpty(c.Value)) { where += " AND t." + c.Key + " LIKE @p" + args.Count; args.Add("%" + c.Value + "%"); }
            if (!string.IsNullOrEmpty(f.CREATEDATEBEGIN)) { where += " AND t.CREATEDATE >= @p" + args.Count; args.Add(f.CREATEDATEBEGIN); }
            if (!string.IsNullOrEmpty(f.CREATEDATEEND)) { where += " AND t.CREATEDATE <= @p" + args.Count; args.Add(f.CREATEDATEEND.Length <= 10 ? f.CREATEDATEEND + " 23:59:59" : f.CREATEDATEEND); }
            return where;
        }

        /// <summary>One page of the returns by label, part, bin, warehouse, person and return time (CREATEDATEBEGIN..END), newest first.</summary>
        public DataResult<DataPage> ReturnSearch_GetList(ReturnSearchInfo f, DataPage page)
        {
            DataResult<DataPage> r = new DataResult<DataPage>();
            try
            {
                List<object> args = new List<object>();
                r.Result = DataFactory.QueryPage(page, "SELECT t.* FROM ReturnSearchInfo t" + Conditions(f, args), "t.CREATEDATE DESC, t.ID", args.ToArray());
                r.IsSuccess = true;
            }
            catch (Exception ex) { r.Ex = ex; }
            return r;
        }

        /// <summary>All returns matching f, for the Excel export.</summary>
        public DataTable ReturnSearch_GetExport(ReturnSearchInfo f)
        {
            List<object> args = new List<object>();
            return DataFactory.Query("SELECT t.* FROM ReturnSearchInfo t" + Conditions(f, args) + " ORDER BY t.CREATEDATE DESC, t.ID", args.ToArray());
        }
    }
}
