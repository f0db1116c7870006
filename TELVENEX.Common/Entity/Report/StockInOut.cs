/*
 * Carries one stock-in or stock-out record together with the fields of its search, one type for
 * both directions. All members are strings except MATCOUNT, which is an int.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A stock-in or stock-out record, and its search (StockInModel, StockOutModel).</summary>
    [Serializable]
    public class StockInOutInfo
    {
        public string ID { get; set; }
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string BATCH { get; set; }
        public string LIFNR_MAKE { get; set; }
        /// <summary>
        /// MATCOUNT is an int and defaults to 0, so an instance built for a search holds 0 there
        /// unless it is set.
        /// </summary>
        public int MATCOUNT { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string NEWBINID { get; set; }
        public string NEWBINNO { get; set; }
        public string DYNAMICSTATUS { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNO { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND bound the search on CREATEDATE, and all three are
        /// strings.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string CREATEDATE { get; set; }
        public string OPUSER { get; set; }
        /// <summary>
        /// HidMATHU and HidMat are strings separate from MATHU and MATERIALNO, and the class does
        /// not copy between them.
        /// </summary>
        public string HidMATHU { get; set; }
        public string HidMat { get; set; }
    }
}
