using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Sap
{
    /// <summary>
    /// Stand-in for SAP R/3's supplier scheduling lines (who supplies a part, table SAP_SCHEDLINE)
    /// and the supplier requests posted to it (SAP_SUPPLYREQ).
    /// </summary>
    public static class SapSupplyReq
    {
        /// <summary>The scheduling lines of a part, in the columns of the supplier-choice dialog.</summary>
        public static DataTable Lines(string materialNo)
        {
            return DataFactory.Query("SELECT LIFNR, EBELN, EBELP, LLYHS, INSTOCK, NOINSTOCK, DIFF, PLAN, DYYHS, NAME, QJSL, QUOTE FROM SAP_SCHEDLINE WHERE MATNR = @p0 ORDER BY LIFNR", materialNo);
        }

        /// <summary>Records a supplier request for the label's part.</summary>
        public static void Post(string materialNo, string lifnr, string mathu)
        {
            DataFactory.Execute("INSERT INTO SAP_SUPPLYREQ (MATNR, LIFNR, MATHU, CREATED) VALUES (@p0, @p1, @p2, NOW())", materialNo, lifnr, mathu);
        }
    }
}
