using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Sap
{
    /// <summary>Stand-in for SAP R/3's part master (table SAP_MATNR): the parts per plant the part master sync reads.</summary>
    public static class SapMatnr
    {
        /// <summary>The SAP parts (MATNR, WERKS, MATKL, MAKTX); only those of part matnr and plant werks when given.</summary>
        public static DataTable Read(string matnr = null, string werks = null)
        {
            return DataFactory.Query("SELECT MATNR, WERKS, MATKL, MAKTX FROM SAP_MATNR WHERE (@p0 IS NULL OR MATNR = @p0) AND (@p1 IS NULL OR WERKS = @p1) ORDER BY MATNR, WERKS", matnr, werks);
        }
    }
}
