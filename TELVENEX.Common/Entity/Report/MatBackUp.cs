/*
 * Carries one row of the request stocking timeliness report together with the date bounds of its
 * search. Every member is a string, so dates such as REQUESTDATE and flags such as BHOVERFLAG stay
 * text and default to null.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>The stocking timeliness of a request, and its search (MatBackUpModel).</summary>
    [Serializable]
    public class MatBackUpInfo
    {
        public string REQUESTID { get; set; }
        public string REQUESTBATCH { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CORPID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATHU { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string BINNO { get; set; }
        public string REQUESTUSER { get; set; }
        public string REQUESTDATE { get; set; }
        /// <summary>
        /// REQUESTDATEBEGIN and REQUESTDATEEND bound the search on the request date. The class
        /// neither parses them nor checks that the begin comes first.
        /// </summary>
        public string REQUESTDATEBEGIN { get; set; }
        public string REQUESTDATEEND { get; set; }
        public string BHDATE { get; set; }
        /// <summary>
        /// The BH and SX groups each hold a flag, a date and a state as separate strings, and
        /// nothing here keeps them consistent with one another.
        /// </summary>
        public string BHOVERFLAG { get; set; }
        public string BHOVERDATE { get; set; }
        public string OKDATE { get; set; }
        public string SXOVERFLAG { get; set; }
        public string SXOVERDATE { get; set; }
        public string BHOVERSTATE { get; set; }
        public string SXOVERSTATE { get; set; }
    }
}
