/*
 * Defines the stock report pair: StockExistInfo holds the stock of a material per warehouse,
 * plant, line and bin with the stock search, and StockExistDetailInfo holds one barcode in that
 * stock with the detail search. The two share the material, location, count, DYNAMICSTATUS and
 * SORTTYPE members by name, so a summary row's values can be carried into a detail search property
 * by property. Every member is a string and defaults to null.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>
    /// The stock of a material per warehouse, plant, line and bin, and the stock search
    /// (StockExistModel).
    /// </summary>
    [Serializable]
    public class StockExistInfo
    {
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// BOXCOUNT and MATCOUNT are separate text counts, and the class derives neither from the
        /// other nor from detail rows.
        /// </summary>
        public string BOXCOUNT { get; set; }
        public string MATSORTNO { get; set; }
        public string SORTNAME { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        public string LINENO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string BINNO { get; set; }
        public string BINID { get; set; }
        public string BINNAME { get; set; }
        public string MATCOUNT { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string DYNAMICSTATUS { get; set; }
        /// <summary>
        /// SORTTYPE and DYNAMICSTATUS are free strings, with no set of allowed values enforced
        /// here.
        /// </summary>
        public string SORTTYPE { get; set; }
    }

    /// <summary>A barcode in stock, and the stock detail search (StockExistDetailModel).</summary>
    [Serializable]
    public class StockExistDetailInfo
    {
        public string MATHU { get; set; }
        /// <summary>
        /// STATUS is separate from DYNAMICSTATUS, and neither is checked against the other.
        /// </summary>
        public string STATUS { get; set; }
        public string MATCOUNT { get; set; }
        public string BATCH { get; set; }
        public string CREATEDATE { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string LINENO { get; set; }
        public string LINEID { get; set; }
        public string BINNO { get; set; }
        public string BINID { get; set; }
        /// <summary>
        /// indate and enddate are lower-case members distinct from CREATEDATEBEGIN and
        /// CREATEDATEEND, spelled as in MicQueryDetailInfo. Reflection lookups by name are
        /// case-sensitive by default.
        /// </summary>
        public string indate { get; set; }
        public string enddate { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string DYNAMICSTATUS { get; set; }
        public string SORTTYPE { get; set; }
    }
}
