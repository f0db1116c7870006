using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Service.Data;
using TELVENEX.ServicesAgent;
using TELVENEX.Stubs.Ippc;
using TELVENEX.Stubs.Sap;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// Goods-in and goods-out scanning (StockController). A label is a prepared-form row
    /// (PrepairForm.MATHU, 20 characters) naming its part, system bin and workstation; a goods-in
    /// stores it as a Stock row with INOROUT '1' on a bin, a goods-out sets INOROUT '2'. Each is
    /// recorded in StoragDynamic as a stock-in ("3") or stock-out ("4"), as the stock reports read them.
    /// </summary>
    public class StockBLL
    {
        private const string LabelSql = "SELECT MATHU, MATHU AS JBARCODE, MATERIALID, MATERIALNO, MATSORT, CORPID, CORPCODE, BINID, BINNO, WORKSTATID AS WORKSTATIONID, WORKSTATIONNO, LINEID, LINENO, WERKSID, WERKSNO, PROVIDEBATCH AS BATCH, MATCOUNT FROM PrepairForm WHERE MATHU = @p0 LIMIT 1";
        private const string RowSql = "SELECT MATHU, MATERIALNO, BINNO, WORKSTATIONNO, INOROUT, CREATETIME FROM Stock WHERE STOCKINFOID IN ";

        private static string Hu(string scan)
        {
            string s = (scan ?? "").Trim().ToUpper();
            return s.Length > 20 ? s.Substring(0, 20) : s;
        }

        private static PublicModel<Stock> Answer(bool ok, string msg, Stock rec, DataTable dt)
        {
            // Bin and workstation ids stay out of the record the page keeps in session, so a later
            // scan's bin is not taken for this one's.
            if (rec != null) { rec.BINID = null; rec.NEWBINID = null; rec.WORKSTATIONID = null; }
            return new PublicModel<Stock>() { result = ok, msg = msg, ReturnModel = rec, dt = dt ?? new DataTable() };
        }

        /// <summary>The label of hu, or an error when it is unknown or already in stock.</summary>
        private static string Label(string hu, out DataTable label, out Stock rec)
        {
            label = DataFactory.Query(LabelSql, hu);
            rec = label.Rows.Count == 0 ? null : EntityStore<Stock>.ToList(label)[0];
            if (rec == null) return "标签不存在：" + hu;
            object bin = DataFactory.Scalar("SELECT IFNULL(NULLIF(BINNO, ''), '无库位') FROM Stock WHERE MATHU = @p0 AND INOROUT = '1' LIMIT 1", hu);
            return bin == null ? null : "该标签已入库，库位：" + bin;
        }

        /// <summary>Stores the label on the bin (id or number; "" = without bin) at the workstation (id or number, "" = the label's).</summary>
        private static PublicModel<Stock> PutIn(Stock rec, string binKey, string workStation, int seq)
        {
            if (!string.IsNullOrEmpty(binKey))
            {
                DataTable bin = DataFactory.Query("SELECT BINID, BINNO, INSTORAGELOCK FROM StorageBin WHERE (BINID = @p0 OR BINNO = @p0) AND IFNULL(FLGDEL, '0') <> '1' LIMIT 1", binKey);
                if (bin.Rows.Count == 0) return Answer(false, "库位不存在：" + binKey, null, null);
                if (bin.Rows[0]["INSTORAGELOCK"].ToString() == "1") return Answer(false, "库位已锁定，不能入库：" + bin.Rows[0]["BINNO"], null, null);
                rec.BINID = bin.Rows[0]["BINID"].ToString();
                rec.BINNO = bin.Rows[0]["BINNO"].ToString();
            }
            else { rec.BINID = ""; rec.BINNO = ""; }
            if (!string.IsNullOrEmpty(workStation))
            {
                DataTable ws = DataFactory.Query("SELECT WORKSTATID, WORKSTATIONNO FROM WorkStation WHERE WORKSTATID = @p0 OR WORKSTATIONNO = @p0 LIMIT 1", workStation);
                if (ws.Rows.Count == 0) return Answer(false, "工位不存在：" + workStation, null, null);
                rec.WORKSTATIONID = ws.Rows[0][0].ToString();
                rec.WORKSTATIONNO = ws.Rows[0][1].ToString();
            }
            rec.STOCKINFOID = Guid.NewGuid().ToString();
            rec.INOROUT = "1";
            rec.SEQ = seq;
            rec.CREATETIME = DateTime.Now;
            rec.CREATEUSER = RequestBLL.User();
            EntityStore<Stock>.Insert(rec);
            Moved("3", new List<string> { rec.STOCKINFOID });
            return Answer(true, "", rec, DataFactory.Query(RowSql + "(@p0)", rec.STOCKINFOID));
        }

        /// <summary>Records the stock-in ("3", at CREATETIME by CREATEUSER) or stock-out ("4", at OUTSTORAGEBINDATE by OUTSTORAGEBINUSER) of the Stock rows ids.</summary>
        private static void Moved(string status, List<string> ids)
        {
            DataFactory.Execute("INSERT INTO StoragDynamic (STOCKINFOID, MATHU, MATERIALID, MATERIALNO, CORPID, CORPCODE, WERKSID, WERKSNO, LINEID, LINENO, NEWBINID, NEWBINNO, WORKSTATIONNO, BATCH, MATCOUNT, DYNAMICSTATUS, CREATEDATE, CREATEUSER)"
                + " SELECT UUID(), MATHU, MATERIALID, MATERIALNO, CORPID, CORPCODE, WERKSID, WERKSNO, LINEID, LINENO, BINID, BINNO, WORKSTATIONNO, BATCH, MATCOUNT, @p0, IF(@p0 = '3', CREATETIME, OUTSTORAGEBINDATE), IF(@p0 = '3', CREATEUSER, OUTSTORAGEBINUSER)"
                + " FROM Stock WHERE STOCKINFOID IN (" + string.Join(", ", ids.Select((x, i) => "@p" + (i + 1))) + ")", new object[] { status }.Concat(ids).ToArray());
        }

        /// <summary>Goods-in of JBARCODE on BINID (else BINNO, else the part's first bin on WORKSTATIONID's line, else the label's bin); asks for a bin when there is none.</summary>
        public PublicModel<Stock> GetStockByMHU(Stock s)
        {
            DataTable label; Stock rec;
            string err = Label(Hu(s.JBARCODE ?? s.MATHU), out label, out rec);
            if (err != null) return Answer(false, err, null, null);
            string sysBin = rec.BINNO;
            string bin = s.BINID != null ? s.BINID : s.BINNO;
            if (string.IsNullOrEmpty(bin) && !string.IsNullOrEmpty(s.WORKSTATIONID))
            {
                DataTable bins = Bins(rec.MATERIALID, s.WORKSTATIONID);
                if (bins.Rows.Count == 0) return Answer(false, "该工位没有该零件的库位：" + s.WORKSTATIONID, null, null);
                bin = bins.Rows[0]["BINID"].ToString();
            }
            if (string.IsNullOrEmpty(bin)) bin = rec.BINID;
            if (string.IsNullOrEmpty(bin)) return Answer(true, "请扫描库位", rec, label);
            PublicModel<Stock> r = PutIn(rec, bin, s.WORKSTATIONID, 0);
            // Stored on another bin than the label's: done, but answered as a difference (result
            // false with this exact text, which StoragecheckBinInMsg shows with the row).
            if (r.result && !string.IsNullOrEmpty(sysBin) && sysBin != rec.BINNO)
            {
                r.result = false;
                r.msg = "PLP入库成功,存在差异";
            }
            return r;
        }

        /// <summary>Work-order goods-in: the label's data, when it may go in.</summary>
        public PublicModel<Stock> InIsBack(Stock s)
        {
            DataTable label; Stock rec;
            string err = Label(Hu(s.JBARCODE ?? s.MATHU), out label, out rec);
            return err != null ? Answer(false, err, null, null) : Answer(true, "待入库", rec, label);
        }

        /// <summary>Bins open for goods-in that keep the part, on the workstation's line (any line when none given).</summary>
        private static DataTable Bins(string materialId, string workStation)
        {
            return DataFactory.Query("SELECT b.BINID, b.BINNO, b.BINNAME FROM StorageBin b WHERE IFNULL(b.FLGDEL, '0') <> '1' AND IFNULL(b.INSTORAGELOCK, '0') <> '1' AND (b.MATERIALID = @p0 OR EXISTS (SELECT 1 FROM MaterialStorageBin m WHERE m.BINID = b.BINID AND m.MATERIALID = @p0))"
                + " AND (@p1 = '' OR b.LINEID = (SELECT LINEID FROM WorkStation WHERE WORKSTATID = @p1 OR WORKSTATIONNO = @p1 LIMIT 1)) ORDER BY b.BINNO", materialId, workStation ?? "");
        }

        public PublicModel<Stock> NewBinByMatLabel(Stock s)
        {
            DataTable label = DataFactory.Query(LabelSql, Hu(s.MATHU));
            if (label.Rows.Count == 0) return Answer(false, "标签不存在：" + Hu(s.MATHU), null, null);
            return Answer(true, "", null, Bins(label.Rows[0]["MATERIALID"].ToString(), s.NEWWORKSTATIONID));
        }

        /// <summary>
        /// Production goods-in. SEQ 2: check only, answering the part's bins ("W..." when it has none).
        /// SEQ 1: onto NEWBINID; without a bin at NEWWORKSTATIONID ("W...", LGPLA "1"); with neither,
        /// "B" and the label's workstation to choose from.
        /// </summary>
        public PublicModel<Stock> PrdStockIn_Normal(Stock s)
        {
            DataTable label; Stock rec;
            string err = Label(Hu(s.MATHU), out label, out rec);
            if (err != null) return Answer(false, err, null, label);
            if (s.SEQ == 2)
            {
                DataTable bins = Bins(rec.MATERIALID, "");
                return Answer(true, bins.Rows.Count > 0 ? "" : "W该零件没有维护库位", rec, bins);
            }
            if (!string.IsNullOrEmpty(s.NEWBINID)) return PutIn(rec, s.NEWBINID, s.NEWWORKSTATIONID, 1);
            if (string.IsNullOrEmpty(s.NEWWORKSTATIONID))
            {
                rec.NEWWORKSTATIONID = rec.WORKSTATIONID;
                rec.NEWWORKSTATION = rec.WORKSTATIONNO;
                return Answer(true, "B", rec, label);
            }
            PublicModel<Stock> r = PutIn(rec, "", s.NEWWORKSTATIONID, 1);
            if (r.result) { r.msg = "W无库位入库成功"; r.ReturnModel.LGPLA = "1"; }
            return r;
        }

        /// <summary>Tool-holder goods-in onto NEWBINID (else NEWBIN).</summary>
        public PublicModel<Stock> PrdStockIn_DZ(Stock s)
        {
            DataTable label; Stock rec;
            string err = Label(Hu(s.MATHU), out label, out rec);
            if (err != null) return Answer(false, err, new Stock(), null);
            string bin = string.IsNullOrEmpty(s.NEWBINID) ? s.NEWBIN : s.NEWBINID;
            if (string.IsNullOrEmpty(bin)) return Answer(false, "请扫描库位", new Stock(), label);
            PublicModel<Stock> r = PutIn(rec, bin, null, s.SEQ);
            if (r.ReturnModel == null) r.ReturnModel = new Stock();
            return r;
        }

        /// <summary>
        /// Production goods-out of the labels in MATHU (else JBARCODE; several split by , ; or space),
        /// all or none. FIFOFLAG: no older goods-in of the part may remain; CPACKFLG: C-shell parts
        /// only; MustOut: the whole request (complete set) must be in stock and goes out together.
        /// </summary>
        public PublicModel<Stock> PrdStockOut(Stock s)
        {
            List<string> hus = (s.MATHU ?? s.JBARCODE ?? "").Split(new[] { ',', ';', ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Select(Hu).Distinct().ToList();
            if (hus.Count == 0) return Answer(false, "请扫描标签", null, null);
            if (s.MustOut == "1")
                hus = hus.Concat(hus.SelectMany(h => DataFactory.Query("SELECT p.MATHU FROM PrepairForm p JOIN PrepairForm l ON l.REQUESTID = p.REQUESTID WHERE l.MATHU = @p0 AND p.MATHU IS NOT NULL", h)
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()))).Distinct().ToList();
            List<string> ids = new List<string>();
            foreach (string hu in hus)
            {
                DataTable dt = DataFactory.Query("SELECT s.STOCKINFOID, s.MATERIALID, s.MATERIALNO, s.BINNO, s.CREATETIME, b.OUTSTORAGELOCK FROM Stock s LEFT JOIN StorageBin b ON b.BINID = s.BINID WHERE s.MATHU = @p0 AND s.INOROUT = '1' LIMIT 1", hu);
                if (dt.Rows.Count == 0) return Answer(false, (s.MustOut == "1" ? "齐套未到齐，不在库存中：" : "该标签不在库存中：") + hu, null, null);
                DataRow r = dt.Rows[0];
                if (r["OUTSTORAGELOCK"].ToString() == "1") return Answer(false, "库位已锁定，不能出库：" + r["BINNO"], null, null);
                if (s.FIFOFLAG == "1")
                {
                    object older = DataFactory.Scalar("SELECT MATHU FROM Stock WHERE MATERIALID = @p0 AND INOROUT = '1' AND CREATETIME < @p1 ORDER BY CREATETIME LIMIT 1", r["MATERIALID"], r["CREATETIME"]);
                    if (older != null && !hus.Contains(older.ToString())) return Answer(false, "先进先出：请先出库 " + older, null, null);
                }
                if (s.CPACKFLG == "1" && Convert.ToInt32(DataFactory.Scalar("SELECT COUNT(*) FROM CpackPlaceMat WHERE MATERIALID = @p0 AND IFNULL(FLGDEL, '0') <> '1'", r["MATERIALID"])) == 0)
                    return Answer(false, "不是C壳零件：" + r["MATERIALNO"], null, null);
                ids.Add(r["STOCKINFOID"].ToString());
            }
            string inList = "(" + string.Join(", ", ids.Select((x, i) => "@p" + (i + 4))) + ")";
            DataFactory.Execute("UPDATE Stock SET INOROUT = '2', CPACKFLG = @p0, FIFOFLAG = @p1, MustOut = @p2, OUTSTORAGEBINDATE = NOW(), OUTSTORAGEBINUSER = @p3 WHERE STOCKINFOID IN " + inList,
                new object[] { s.CPACKFLG, s.FIFOFLAG, s.MustOut, RequestBLL.User() }.Concat(ids).ToArray());
            Moved("4", ids);
            DataTable outRows = DataFactory.Query(RowSql + "(" + string.Join(", ", ids.Select((x, i) => "@p" + i)) + ")", ids.ToArray());
            return Answer(true, "", EntityStore<Stock>.Find("STOCKINFOID", ids.Last()).First(), outRows);
        }

        private static string MaterialOf(string scan, string column)
        {
            return Convert.ToString(DataFactory.Scalar("SELECT " + (column == "MATERIALNO" ? "MATERIALNO" : "MATERIALID") + " FROM PrepairForm WHERE MATHU = @p0 LIMIT 1", Hu(scan)));
        }

        /// <summary>The workstations of the label's part.</summary>
        public DataTable BindWorkTable(string scan, string process)
        {
            return DataFactory.Query("SELECT w.WORKSTATID, w.WORKSTATIONNO FROM WorkStation w WHERE IFNULL(w.FLGDEL, '0') <> '1' AND (w.MATERIALID = @p0 OR EXISTS (SELECT 1 FROM MaterialWorkStation m WHERE m.WORKSTATID = w.WORKSTATID AND m.MATERIALID = @p0)) ORDER BY w.WORKSTATIONNO", MaterialOf(scan, "MATERIALID"));
        }

        /// <summary>The part category of the label's part.</summary>
        public DataTable BindMatSortTable(string scan)
        {
            return DataFactory.Query("SELECT s.MATSORTID, s.MATSORTNO, s.SORTNAME FROM MaterialSort s JOIN Material m ON m.MATSORTNO = s.MATSORTNO WHERE m.MATERIALID = @p0", MaterialOf(scan, "MATERIALID"));
        }

        /// <summary>
        /// The SAP suppliers of the label's part for the choice dialog; with one supplier only the
        /// request goes to SAP at once (STATUS 9).
        /// </summary>
        public PublicModel<HStockOutSap> SupplyReqSAPMake(HStockOutSap s)
        {
            string matNo = MaterialOf(s.JBARCODE, "MATERIALNO");
            if (string.IsNullOrEmpty(matNo)) return new PublicModel<HStockOutSap>() { msg = "标签不存在" }; // no scan text: the dialog puts msg into a script
            s.TABLEMAKE = SapSupplyReq.Lines(matNo);
            if (s.TABLEMAKE.Rows.Count == 0) return new PublicModel<HStockOutSap>() { msg = "SAP中没有该零件的供应商：" + matNo };
            if (s.TABLEMAKE.Rows.Count == 1) return SupplyReqSAPSave(s);
            return new PublicModel<HStockOutSap>() { result = true, ReturnModel = s };
        }

        /// <summary>Posts the request for the one supplier row left in TABLEMAKE to SAP.</summary>
        public PublicModel<HStockOutSap> SupplyReqSAPSave(HStockOutSap s)
        {
            if (s.TABLEMAKE == null || s.TABLEMAKE.Rows.Count != 1) return new PublicModel<HStockOutSap>() { msg = "请选择一个供应商" };
            SapSupplyReq.Post(MaterialOf(s.JBARCODE, "MATERIALNO"), s.TABLEMAKE.Rows[0]["LIFNR"].ToString(), Hu(s.JBARCODE));
            return new PublicModel<HStockOutSap>() { result = true, STATUS = 9, msg = "", ReturnModel = s };
        }

        /// <summary>Supplier request to SAP for the label's part; the supplier comes in WORKSTATIONID.</summary>
        public DataResult<ImportMessage> SupplyReqSAP(Stock s)
        {
            DataResult<ImportMessage> res = new DataResult<ImportMessage>() { Result = new ImportMessage() };
            string matNo = MaterialOf(s.MATHU, "MATERIALNO");
            if (string.IsNullOrEmpty(matNo)) res.Msg = "标签不存在：" + Hu(s.MATHU);
            else if (!SapSupplyReq.Lines(matNo).Rows.Cast<DataRow>().Any(r => r["LIFNR"].ToString() == s.WORKSTATIONID)) res.Msg = "该供应商不供此零件：" + s.WORKSTATIONID;
            else
            {
                SapSupplyReq.Post(matNo, s.WORKSTATIONID, Hu(s.MATHU));
                res.IsSuccess = true;
                res.Result.insertNum = 1;
            }
            return res;
        }

        /// <summary>The PPC prompt of the label's part ("" when PPC does not pull it).</summary>
        public DataResult SuppReqIPPCMsg(string jbarcode)
        {
            string matNo = MaterialOf(jbarcode, "MATERIALNO");
            return new DataResult() { IsSuccess = true, Msg = string.IsNullOrEmpty(matNo) ? "标签不存在：" + Hu(jbarcode) : IppcSuppReq.PullMsg(matNo) };
        }

        /// <summary>Supplier complete-set goods-out, reported to PPC; Msg "" when done.</summary>
        public DataResult SuppReqTrySuccess(Stock s)
        {
            PublicModel<Stock> r = PrdStockOut(new Stock() { MATHU = s.MATHU, INOROUT = "2", MustOut = "1" });
            if (r.result) IppcSuppReq.Post(Hu(s.MATHU), s.WORKSTATIONNO, s.MATSORT);
            return new DataResult() { IsSuccess = r.result, Msg = r.msg };
        }

        /// <summary>Withdraws the label's report to PPC.</summary>
        public DataResult<int> DelStapOneSN(string mathu)
        {
            return new DataResult<int>() { IsSuccess = true, Result = IppcSuppReq.Cancel(Hu(mathu)) };
        }
    }
}
