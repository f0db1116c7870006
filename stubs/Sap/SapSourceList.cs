using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Sap
{
    /// <summary>Stand-in for SAP R/3's source list (EORD, table SAP_EORD) that the source list sync reads.</summary>
    public static class SapSourceList
    {
        /// <summary>The source list lines (MATNR, ZEORD, MAKTX, VDATU, BDATU, LIFNR, EBELN, EBELP); only part matnr's when given.</summary>
        public static DataTable Read(string matnr = null)
        {
            return DataFactory.Query("SELECT MATNR, ZEORD, MAKTX, VDATU, BDATU, LIFNR, EBELN, EBELP FROM SAP_EORD WHERE (@p0 IS NULL OR MATNR = @p0) ORDER BY MATNR, ZEORD", matnr);
        }
    }
}
