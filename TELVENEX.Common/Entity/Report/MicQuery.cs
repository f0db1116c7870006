/*
 * Defines two serializable carriers for the stock movement report: MicQueryInfo holds a stock item
 * by barcode with its search fields, and MicQueryDetailInfo holds each movement of one item with
 * the detail search. The two share MATHU, MATERIALNO, MATERIALID, STOCKINFOID, MATCOUNT,
 * DYNAMICSTATUS and the location identifiers by name, so values can be carried from one to the
 * other property by property. Every member is a string with a null default.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A stock item by barcode, and the stock movement search (MicQueryModel).</summary>
    [Serializable]
    public class MicQueryInfo
    {
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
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
        /// <summary>
        /// MATCOUNT is text, so summing or sorting by quantity needs a numeric parse first.
        /// </summary>
        public string MATCOUNT { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND are the search's date bounds and sit beside the row
        /// columns, so a result row may leave them null.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string DYNAMICSTATUS { get; set; }
        public string STOCKINFOID { get; set; }
    }

    /// <summary>A movement of one stock item, and the detail search (MicQueryDetailModel).</summary>
    [Serializable]
    public class MicQueryDetailInfo
    {
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATCOUNT { get; set; }
        public string BATCH { get; set; }
        public string MATERIALID { get; set; }
        public string DYNAMICSTATUS { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNO { get; set; }
        public string CREATEDATE { get; set; }
        /// <summary>
        /// indate and enddate are lower-case members, separate from CREATEDATEBEGIN and
        /// CREATEDATEEND. Reflection lookups by name are case-sensitive by default, so anything
        /// matching by name must use these exact spellings.
        /// </summary>
        public string indate { get; set; }
        public string enddate { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string WERKSID { get; set; }
        public string BINID { get; set; }
        public string CORPID { get; set; }
        public string LINEID { get; set; }
        public string WERKSNO { get; set; }
        public string BINNO { get; set; }
        public string CORPCODE { get; set; }
        public string LINENO { get; set; }
        public string STOCKINFOID { get; set; }
    }
}
