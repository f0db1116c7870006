/*
 * Serializable inner-kanban request record, used both as a row and as its search, with two string
 * ranges: REQUESTDATEBEGIN/REQUESTDATEEND and PRINTDATEBEGIN/PRINTDATEEND. Every property is a
 * string that starts null, and no format or ordering between the bounds is checked here.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>An inner-kanban request, and its search (InnerRequestModel).</summary>
    [Serializable]
    public class InnerRequestInfo
    {
        public string REQUESTID { get; set; }
        public string REQUESTBATCH { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATERIALID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CORPID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        public string LINENO { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string BINNO { get; set; }
        public string BINNAME { get; set; }
        public string BINID { get; set; }
        public string WORKSTATIONNO { get; set; }
        public string WORKSTATID { get; set; }
        public string MATHU { get; set; }
        public string REQUESTUSER { get; set; }
        public string REQUESTUSERNO { get; set; }
        /// <summary>
        /// REQUESTDATE and REQUESTTIME, like PRINTDATE and PRINTTIME, are kept as separate strings,
        /// and nothing here joins or checks them.
        /// </summary>
        public string REQUESTDATE { get; set; }
        public string REQUESTTIME { get; set; }
        public string REQUESTDATEBEGIN { get; set; }
        public string REQUESTDATEEND { get; set; }
        public string REQUESTMATSTATUS { get; set; }
        public string PRINTDATE { get; set; }
        public string PRINTTIME { get; set; }
        public string PRINTUSER { get; set; }
        public string PRINTUSERNO { get; set; }
        public string PRINTDATEBEGIN { get; set; }
        public string PRINTDATEEND { get; set; }
        /// <summary>
        /// UPOKSTATUS, UPOKDATE and PRINTFLAG are plain strings, and no allowed values are defined
        /// here.
        /// </summary>
        public string UPOKSTATUS { get; set; }
        public string UPOKDATE { get; set; }
        public string PRINTFLAG { get; set; }
    }
}
