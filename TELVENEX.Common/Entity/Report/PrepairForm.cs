/*
 * Carries one self-made-part kanban form and the date bounds of its search. Most members are
 * strings, but MATCOUNT is an int.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A self-made-part kanban form, and its search (ReportPrepairFormModel).</summary>
    [Serializable]
    public class ReportPrepairForm
    {
        public string REQUESTID { get; set; }
        public string PREPAIRFORMNO { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        public string PLACEDISNO { get; set; }
        public string SENDPLACENO { get; set; }
        public string SENDPLACEID { get; set; }
        public string SENDPLACENAME { get; set; }
        /// <summary>
        /// MATCOUNT is an int and defaults to 0, so an unset count and a real zero look the same.
        /// Binding a non-numeric value into it fails, where the string members would accept one.
        /// </summary>
        public int MATCOUNT { get; set; }
        /// <summary>
        /// Date and time are split into REQUESTDATA with REQUESTTIME and ARRIVALDATA with
        /// ARRIVALTIME, each a string. Joining them into one moment is left to the reader.
        /// </summary>
        public string REQUESTDATA { get; set; }
        public string REQUESTTIME { get; set; }
        public string ARRIVALDATA { get; set; }
        public string ARRIVALTIME { get; set; }
        public string REQUESTUSER { get; set; }
        public string LOOKCARDPRINT { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        /// <summary>
        /// REQUIREDATEBEGIN and REQUIREDATEEND are the search bounds, and nothing in the class ties
        /// them to REQUESTDATA.
        /// </summary>
        public string REQUIREDATEBEGIN { get; set; }
        public string REQUIREDATEEND { get; set; }
        public string LINEID { get; set; }
        public string WORKSTATID { get; set; }
        public string BINID { get; set; }
        public string BINNO { get; set; }
        public string WORKSTATIONNO { get; set; }
    }
}
