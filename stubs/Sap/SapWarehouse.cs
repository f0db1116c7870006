using System;
using System.Data;
using QMFrameWork.Data;

namespace TELVENEX.Stubs.Sap
{
    /// <summary>
    /// Stand-in for the SAP R/3 reads behind the MD warehouse data: quota arrangement
    /// (SAP_QUOTA), CKD storage-location stock (SAP_CKDSTOCK), W/F packaging segments
    /// (SAP_PACKAGING) and the vendor source list (SAP_SOURCELIST). An empty part number reads all.
    /// </summary>
    public static class SapWarehouse
    {
        public static DataTable ReadQuota(string matnr, string werks)
        {
            return DataFactory.Query("SELECT * FROM SAP_QUOTA WHERE (@p0 IS NULL OR (MATNR = @p0 AND WERKS = @p1)) ORDER BY MATNR, WERKS, ZEILE", Nul(matnr), werks);
        }

        public static DataTable ReadCkdStock(string matnr, string werks, string lgort)
        {
            return DataFactory.Query("SELECT * FROM SAP_CKDSTOCK WHERE (@p0 IS NULL OR (MATNR = @p0 AND WERKS = @p1 AND LGORT = @p2)) ORDER BY MATNR, WERKS, LGORT", Nul(matnr), werks, lgort);
        }

        public static DataTable ReadPackaging(string matnr, string werks)
        {
            return DataFactory.Query("SELECT * FROM SAP_PACKAGING WHERE MATNR = @p0 AND WERKS = @p1", matnr, werks);
        }

        /// <summary>The vendors of the part; valid = only those whose validity includes today.</summary>
        public static DataTable ReadVendors(string matnr, string werks, bool valid)
        {
            return DataFactory.Query("SELECT * FROM SAP_SOURCELIST WHERE MATNR = @p0 AND WERKS = @p1 AND (@p2 = 0 OR (VDATU <= CURDATE() AND BDATU >= CURDATE())) ORDER BY VDATU DESC, LIFNR", matnr, werks, valid ? 1 : 0);
        }

        private static object Nul(string s) { return string.IsNullOrEmpty(s) ? null : s; }
    }
}
