using System;
using System.Data;
using System.Linq;
using QMFrameWork.Data;
using TELVENEX.Model.Bus;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Service.Data;
using TELVENEX.ServicesAgent;
using TELVENEX.Stubs.Awms;

namespace TELVENEX.PLP.BLL.Bus
{
    /// <summary>
    /// Delivery slips of a scanned package (PrintCpackController): the prepared forms (PrepairForm)
    /// of the package's handling unit, as the page lists them and the slip prints them.
    /// </summary>
    public class CpackPrintBLL
    {
        private const string Slip = "SELECT p.PREPAIRFORMID, p.PLACEDISNO, p.MATERIALNO, p.MATERIALNAME, p.MATHU AS OLDPREPAIRFORMID, p.WORKSTATIONNO, p.BINNO, p.LINEID, p.`LINENO`, "
            + "'' AS PROVIDER, p.PROVIDEBATCH AS BATHNO, '' AS CARRIER, p.UTENSILNO, IFNULL(w.SXWZ, '') AS SXWZ, p.CONTENT, "
            + "DATE_FORMAT(IFNULL(p.REQUESTTIME, NOW()), '%Y-%m-%d %H:%i') AS REQUESTTIME, DATE_FORMAT(NOW(), '%Y-%m-%d %H:%i') AS PRINTTIME, DATE_FORMAT(IFNULL(p.REQUESTTIME, NOW()), '%Y-%m-%d %H:%i') AS ARRIVETIME "
            + "FROM PrepairForm p LEFT JOIN WorkStation w ON w.WORKSTATID = p.WORKSTATID WHERE p.MATHU = @p0 AND (p.LINEID = @p1 OR @p1 = '') ORDER BY p.PREPAIRFORMID";

        /// <summary>The package of the barcode (ReturnModel) and its prepared forms on the line, if one is given (dt).</summary>
        public PublicModel<Stock> GetDTB(string jbarcode, string lineid, string lineNO)
        {
            PublicModel<Stock> r = new PublicModel<Stock>();
            if (string.IsNullOrEmpty(jbarcode)) { r.msg = "请扫描条码"; return r; }
            r.ReturnModel = EntityStore<Stock>.Find("JBARCODE", jbarcode).FirstOrDefault();
            if (r.ReturnModel == null) { r.msg = "条码不存在：" + jbarcode; return r; }
            r.dt = DataFactory.Query(Slip, jbarcode, lineid ?? "");
            r.result = r.dt.Rows.Count > 0;
            r.msg = r.result ? "" : "该条码没有配货单：" + jbarcode;
            return r;
        }

        /// <summary>The slips of the package's prepared forms; an error when it has none.</summary>
        public PublicModel<PrintCpack> AutoPrintDTB(string jbarcode)
        {
            DataTable dt = DataFactory.Query(Slip, jbarcode ?? "", "");
            if (dt.Rows.Count == 0) throw new Exception("该条码没有配货单：" + jbarcode);
            return new PublicModel<PrintCpack>() { result = true, dt = dt };
        }

        /// <summary>What AWMS holds under the barcode (dt): its location and status.</summary>
        public PublicModel<Stock> AWMSTEST(string jbarcode)
        {
            DataTable dt = AwmsPackage.Find(jbarcode);
            return new PublicModel<Stock>() { result = dt.Rows.Count > 0, msg = dt.Rows.Count > 0 ? "" : "AWMS中没有该条码：" + jbarcode, dt = dt };
        }
    }
}
