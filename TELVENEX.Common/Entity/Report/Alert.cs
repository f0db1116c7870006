/*
 * Serializable records for the alert reports: stocking orders not printed, and stock not converted
 * to packaging, not issued or not stocked in. Each type serves both as a result row and as the
 * search for it. The thresholds ALERTMIN and ALERTHOUR are strings, so they must be parsed before
 * any time arithmetic. NotOutStockInfo and NotStockInInfo declare the same properties, and
 * NotCpackInfo differs only by OUTSTORAGEBINDATE in place of CREATEDATE. They share no base type,
 * so a change to one is not carried to the others.
 */
using System;

namespace TELVENEX.Report.Entity.Alert
{
    /// <summary>A stocking order submitted and not yet printed, and the alert search (NoPrintRequestModel).</summary>
    [Serializable]
    public class NoPrintRequestInfo
    {
        /// <summary>
        /// SENDFORMID and FORMINDEX are separate strings on one record, and nothing here keeps them
        /// in step.
        /// </summary>
        public string SENDFORMID { get; set; }
        public string FORMINDEX { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string LINENO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string BINNO { get; set; }
        public string BINNAME { get; set; }
        public string BINID { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string WORKSTATID { get; set; }
        public string REQUESTUSERNO { get; set; }
        public string REQUESTDATE { get; set; }
        /// <summary>
        /// REQUESTDATEBEGIN and REQUESTDATEEND bound the search, while REQUESTDATE and SUBMITDATE
        /// belong to the row. All four are strings with no format fixed here.
        /// </summary>
        public string REQUESTDATEBEGIN { get; set; }
        public string REQUESTDATEEND { get; set; }
        public string SUBMITDATE { get; set; }
        /// <summary>
        /// ALERTMIN and REFTIME are strings: reading a minute count or reference time from them
        /// needs a parse, and an unset value is null rather than 0.
        /// </summary>
        public string ALERTMIN { get; set; }
        public string REFTIME { get; set; }
    }

    /// <summary>
    /// A stock item not converted to packaging within ALERTHOUR hours, and the alert search
    /// (NotCpackModel).
    /// </summary>
    [Serializable]
    public class NotCpackInfo
    {
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATERIALNO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string LINENO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string BATCH { get; set; }
        /// <summary>
        /// OUTSTORAGEBINDATE takes the place that CREATEDATE holds in the other two stock alert
        /// types.
        /// </summary>
        public string OUTSTORAGEBINDATE { get; set; }
        public string ALERTHOUR { get; set; }
    }

    /// <summary>A stock item not issued within ALERTHOUR hours, and the alert search (NotOutStockModel).</summary>
    [Serializable]
    public class NotOutStockInfo
    {
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATERIALNO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string LINENO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string BATCH { get; set; }
        public string CREATEDATE { get; set; }
        public string ALERTHOUR { get; set; }
    }

    /// <summary>A requested item not stocked in within ALERTHOUR hours, and the alert search (NotStockInModel).</summary>
    [Serializable]
    public class NotStockInInfo
    {
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATERIALNO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string LINENO { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string BATCH { get; set; }
        public string CREATEDATE { get; set; }
        /// <summary>
        /// ALERTHOUR is a string, so a search that does not set it leaves it null rather than
        /// holding any default number of hours.
        /// </summary>
        public string ALERTHOUR { get; set; }
    }
}
