using System;
using System.Data;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// Returns into a storage bin (MatReturnBinController): 备货库退 from the stock-up area and 厂内退 from
    /// the line. A number of 20 characters or more is a package barcode (its stock record, table Stock,
    /// goes back to the bin), a shorter one a part number. Each return is recorded in ReturnSearchInfo
    /// (DYNAMICSTATUS 1 = 备货库退, 2 = 厂内退), which the return search lists.
    /// </summary>
    public class MatReturnBinBLL
    {
        private static DataRow One(string sql, params object[] args)
        {
            DataTable dt = DataFactory.Query(sql, args);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>What a scanned number is: the package (NoKind 1) or the part (NoKind 0) with its warehouse, bin and plant.</summary>
        public BuildReturnBinInfo MatReturnBin_GetReturnData(string no)
        {
            if (string.IsNullOrEmpty(no)) throw new Exception("号码不能为空！");
            no = no.Trim();
            if (no.Length >= 20)
            {
                DataRow s = One("SELECT * FROM Stock WHERE JBARCODE = @p0", no.Substring(0, 20));
                if (s == null) throw new Exception("条码不存在：" + no);
                return new BuildReturnBinInfo() { NoKind = "1", StockInfoID = s["STOCKINFOID"].ToString(), JBarCode = s["JBARCODE"].ToString(), MaterialID = s["MATERIALID"].ToString(), MaterialNo = s["MATERIALNO"].ToString(),
                    CorpID = s["CORPID"].ToString(), CorpNo = s["CORPCODE"].ToString(), BinID = s["BINID"].ToString(), BinNO = s["BINNO"].ToString(), WorkStationID = s["WORKSTATIONID"].ToString(), WorkStationNo = s["WORKSTATIONNO"].ToString(), MatCount = 1 };
            }
            DataRow m = One("SELECT * FROM Material WHERE MATERIALNO = @p0 AND IFNULL(FLGDEL, '0') <> '1'", no);
            if (m == null) throw new Exception("零件不存在：" + no);
            return new BuildReturnBinInfo() { NoKind = "0", MaterialID = m["MATERIALID"].ToString(), MaterialNo = m["MATERIALNO"].ToString(), WerksID = m["WERKSID"].ToString(), WerksNo = m["WERKSNO"].ToString() };
        }

        /// <summary>"" when a stock record has the batch, else the message.</summary>
        public string MatReturnBin_CheckBath(string batch)
        {
            if (string.IsNullOrEmpty(batch)) return "请输入批次";
            return One("SELECT BATCH FROM Stock WHERE BATCH = @p0 LIMIT 1", batch) == null ? "批次不存在：" + batch : "";
        }

        public DataResult<bool> MatReturnBin_ExeCorpReturnBin(BuildReturnBinInfo info) { return Return(info, "1"); }

        public DataResult<bool> MatReturnBin_ExeBuildReturnBin(BuildReturnBinInfo info) { return Return(info, "2"); }

        private static DataResult<bool> Return(BuildReturnBinInfo info, string kind)
        {
            DataResult<bool> result = new DataResult<bool>();
            try
            {
                DataRow stock = string.IsNullOrEmpty(info.StockInfoID) ? null : One("SELECT * FROM Stock WHERE STOCKINFOID = @p0 OR JBARCODE = @p1", info.StockInfoID, info.JBarCode ?? info.StockInfoID);
                if (!string.IsNullOrEmpty(info.StockInfoID) && stock == null) throw new Exception("条码不存在：" + info.StockInfoID);
                DataRow mat = stock != null ? null : One("SELECT * FROM Material WHERE (MATERIALID = @p0 OR MATERIALNO = @p1) AND IFNULL(FLGDEL, '0') <> '1'", info.MaterialID ?? "", info.MaterialNo ?? "");
                if (stock == null && mat == null) throw new Exception("零件不存在：" + info.MaterialNo);
                if (info.MatCount <= 0) throw new Exception("数量必须大于0");
                string corpId = stock != null ? stock["CORPID"].ToString() : info.CorpID;
                if (string.IsNullOrEmpty(corpId)) throw new Exception("请选择仓库");
                // The bin is given by its number (BinNO, or BinID holding the scanned number) and must be one of the warehouse's bins unless its check is skipped.
                string binNo = string.IsNullOrEmpty(info.BinNO) ? info.BinID : info.BinNO;
                if (string.IsNullOrEmpty(binNo)) throw new Exception("请输入库位");
                DataRow bin = One("SELECT * FROM StorageBin WHERE BINNO = @p0 AND CORPID = @p1 AND IFNULL(FLGDEL, '0') <> '1'", binNo, corpId);
                if (bin == null && info.IsCheckLoc != "1") throw new Exception("库位不属于该仓库：" + binNo);
                DataRow corp = One("SELECT * FROM Corp WHERE CORPID = @p0", corpId);
                ReturnSearchInfo r = new ReturnSearchInfo()
                {
                    ID = Guid.NewGuid().ToString(), MATHU = stock != null ? stock["JBARCODE"].ToString() : null,
                    MATERIALID = (stock ?? mat)["MATERIALID"].ToString(), MATERIALNO = (stock ?? mat)["MATERIALNO"].ToString(),
                    BINID = bin != null ? bin["BINID"].ToString() : null, BINNO = binNo, CORPID = corpId, CORPCODE = corp != null ? corp["CORPCODE"].ToString() : info.CorpNo,
                    MATCOUNT = info.MatCount.ToString(), BATCH = info.Batch, DYNAMICSTATUS = kind, PRORETURNREASON = string.IsNullOrEmpty(info.ReturnReasonDes) ? info.ReturnReason : info.ReturnReasonDes,
                    USERDES = AccountController.GetLoginInfo().UserName, CREATEUSER = AccountController.GetLoginInfo().UserName, CREATEDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };
                EntityStore<ReturnSearchInfo>.Insert(r);
                if (stock != null)
                    DataFactory.Execute("UPDATE Stock SET BINID = @p1, BINNO = @p2 WHERE STOCKINFOID = @p0", stock["STOCKINFOID"], r.BINID, binNo);
                result.Result = result.IsSuccess = true;
            }
            catch (Exception ex) { result.Ex = ex; }
            return result;
        }
    }
}
