/*
 * Defines the waybill report pair: RepTransportFormInfo holds a waybill with its counts and search
 * dates, and RepTransportFormDetailInfo holds one barcode of a waybill. TRANSPORTFORMNO, ISOK,
 * LIFNR and PLACEDISNO appear in both by name, and every member is a string.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A waybill with its kanban counts, and the waybill search (RepTransportFormModel).</summary>
    [Serializable]
    public class RepTransportFormInfo
    {
        public string TRANSPORTFORMNO { get; set; }
        public string ISOK { get; set; }
        public string CREATEDATE { get; set; }
        public string CREATEUSER { get; set; }
        /// <summary>
        /// TOTAL, INCOUNT and NOCOUNT are strings, and the class keeps no rule that INCOUNT plus
        /// NOCOUNT equals TOTAL (for example 7 plus 3 against 10). Any such check needs parsing
        /// first.
        /// </summary>
        public string TOTAL { get; set; }
        public string INCOUNT { get; set; }
        public string NOCOUNT { get; set; }
        public string LIFNR { get; set; }
        public string PLACEDISID { get; set; }
        public string PLACEDISNO { get; set; }
        public string DESCRIBE_SITE { get; set; }
        /// <summary>
        /// BEGINDATE and ENDDATE are the waybill search bounds and are kept apart from CREATEDATE.
        /// </summary>
        public string BEGINDATE { get; set; }
        public string ENDDATE { get; set; }
    }

    /// <summary>A barcode of a waybill, and the detail search (RepTransportFormDetailModel).</summary>
    [Serializable]
    public class RepTransportFormDetailInfo
    {
        public string TRANSPORTFORMNO { get; set; }
        public string MS { get; set; }
        public string FROMNUMBER { get; set; }
        public string ISOK { get; set; }
        public string MATERIALNO { get; set; }
        public string PLACEDISNO { get; set; }
        public string LIFNR { get; set; }
        public string RFID { get; set; }
        /// <summary>
        /// ZIN_FAW_DATE and ZIN_FAW_TIME keep date and time as two strings, while INDATE is a
        /// single string.
        /// </summary>
        public string ZIN_FAW_DATE { get; set; }
        public string ZIN_FAW_TIME { get; set; }
        public string INDATE { get; set; }
        public string INUSER { get; set; }
    }
}
