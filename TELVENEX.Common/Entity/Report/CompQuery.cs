/*
 * Serializable record of one barcode's life cycle that also carries the comprehensive search.
 * Three BEGIN/END string pairs bound CREATEDATE, OUTSTORAGEBINDATE and REQUESTTIME. Every property
 * is a string that starts null, so an unset bound stays null, and nothing here checks that a begin
 * precedes its end.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>The life cycle of a barcode, and the comprehensive search (CompQueryModel).</summary>
    [Serializable]
    public class CompQueryInfo
    {
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        /// <summary>
        /// STATUS and STATUSNAME are separate strings, so setting one does not update the other.
        /// </summary>
        public string STATUSNAME { get; set; }
        public string STATUS { get; set; }
        public string MATERIALNAME { get; set; }
        public string BINNO { get; set; }
        public string BINID { get; set; }
        public string BINNAME { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CORPID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string BATCH { get; set; }
        /// <summary>
        /// MATCOUNT is a string, so counting or summing needs a parse first.
        /// </summary>
        public string MATCOUNT { get; set; }
        public string CREATEUSER { get; set; }
        public string EMPLOYEENO { get; set; }
        public string NLKINSTATUS { get; set; }
        public string CREATEDATE { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
        public string OUTERNAME { get; set; }
        public string NLKOUTSTATUS { get; set; }
        public string OUTSTORAGEBINDATE { get; set; }
        public string OUTSTORAGEBINDATEBEGIN { get; set; }
        public string OUTSTORAGEBINDATEEND { get; set; }
        public string LIFNR_MAKE { get; set; }
        public string CARRIER { get; set; }
        public string REQUESTTIMEBEGIN { get; set; }
        public string REQUESTTIMEEND { get; set; }
        public string REQUESTTIME { get; set; }
        /// <summary>
        /// PRORETURNFLAG and PRORETURNREASON are independent strings, and nothing here requires a
        /// reason when the flag is set.
        /// </summary>
        public string PRORETURNFLAG { get; set; }
        public string PRORETURNREASON { get; set; }
    }
}
