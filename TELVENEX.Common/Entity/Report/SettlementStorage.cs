/*
 * Defines the kanban goods-receipt and goods-issue settlement records, each named after a table in
 * its summary, with the search date bounds as extra string members. Both mix types: MENGE is an
 * int, the create, update and some other dates are DateTime, and the rest, including the search
 * bounds, are strings.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>
    /// A kanban goods-receipt settlement record (table ReportImportStorageInfo), and its search
    /// (ReportImportStorageModel).
    /// </summary>
    [Serializable]
    public class ReportImportStorageInfo
    {
        public string RUKUID { get; set; }
        public string R3GRN { get; set; }
        public string MATNRID { get; set; }
        public string MATNR { get; set; }
        public string WERKS { get; set; }
        /// <summary>
        /// MENGE is an int and defaults to 0, so an unset quantity reads as zero, and a value
        /// outside the int range cannot be held.
        /// </summary>
        public int MENGE { get; set; }
        public string GRIND { get; set; }
        public string SOURCRLISTID { get; set; }
        public string LIFNR { get; set; }
        public string EBELN { get; set; }
        public string EBELP { get; set; }
        public string CHARG { get; set; }
        public string RKWB1 { get; set; }
        public string RKWB2 { get; set; }
        /// <summary>
        /// DATE2, RKWB, CREATEDATE and UPDATEDATE are non-nullable DateTime, so a record built
        /// without them carries DateTime.MinValue. A date column with a later minimum, such as SQL
        /// Server datetime starting at 1753, would reject that value.
        /// </summary>
        public DateTime DATE2 { get; set; }
        public DateTime RKWB { get; set; }
        public string ETEXT { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND are search bounds kept as strings, unlike CREATEDATE,
        /// so comparing them with it needs a parse.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }

    /// <summary>
    /// A kanban goods-issue settlement record (table ReportExportStorageInfo), and its search
    /// (ReportExportStorageModel).
    /// </summary>
    [Serializable]
    public class ReportExportStorageInfo
    {
        public string CHUKUID { get; set; }
        public string R3GIN { get; set; }
        public string MATNRID { get; set; }
        public string MATNR { get; set; }
        public string WERKS { get; set; }
        public string LIFNR_MAKE { get; set; }
        /// <summary>
        /// Here too MENGE is an int defaulting to 0, and CREATEDATE and UPDATEDATE are DateTime
        /// defaulting to DateTime.MinValue, as in the receipt record.
        /// </summary>
        public int MENGE { get; set; }
        public string CHARG { get; set; }
        public string GIIND { get; set; }
        public string RKWB2 { get; set; }
        public string SAREA { get; set; }
        public string ETEXT { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string STATUS { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
    }
}
