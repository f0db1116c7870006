/*
 * Defines the interchangeable-part request report and the kanban status monitor's search and
 * result types, in the namespace TELVENEX.Report.Entity.Report rather than TELVENEX.Report.Entity.
 * InterchangeableRequest holds two date windows, each with its own begin and end search bounds and
 * its own DATE, QUOTE and MENGE columns. KanbanMonitorCondi repeats every KanbanMonitorResult
 * column and adds STOCKINFOID, REQUESTDATE1, REQUESTDATE2 and DataArea, so a result's values can
 * be copied into a search by same-named properties. The monitor types use DateTime for their three
 * timestamps.
 */
using System;

namespace TELVENEX.Report.Entity.Report
{
    /// <summary>
    /// Accumulated requests of an interchangeable part in two date windows, and the search
    /// (InterchangeableRequestModel).
    /// </summary>
    [Serializable]
    public class InterchangeableRequest
    {
        public string BESIID { get; set; }
        public string MATERIALNO { get; set; }
        public string WERKSNO { get; set; }
        public string WEEKS { get; set; }
        /// <summary>
        /// DATE1, QUOTE1 and MENGE1 belong to the first window, and DATE2, QUOTE2 and MENGE2 to the
        /// second. QUOTE and MENGE without a suffix are separate members, and the class does not
        /// derive them from the pairs.
        /// </summary>
        public string DATE1 { get; set; }
        public string QUOTE1 { get; set; }
        public string MENGE1 { get; set; }
        public string DATE2 { get; set; }
        public string QUOTE2 { get; set; }
        public string MENGE2 { get; set; }
        public string LIFNR { get; set; }
        public string QUOTE { get; set; }
        public string MENGE { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        /// <summary>
        /// CREATEDATEBEGIN1 and CREATEDATEEND1 bound the first window, and CREATEDATEBEGIN2 and
        /// CREATEDATEEND2 bound the second. As strings, nothing here stops the windows overlapping
        /// or a begin following its end.
        /// </summary>
        public string CREATEDATEBEGIN1 { get; set; }
        public string CREATEDATEEND1 { get; set; }
        public string CREATEDATEBEGIN2 { get; set; }
        public string CREATEDATEEND2 { get; set; }
    }

    /// <summary>The search of the kanban status monitor (KanbanMonitorModel).</summary>
    [Serializable]
    public class KanbanMonitorCondi
    {
        public string STOCKINFOID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string REQUESTUSER { get; set; }
        /// <summary>
        /// REQUESDATETTIME, STOCKINDATE and OUTSTORAGEBINDATE are non-nullable DateTime, so an
        /// unset value is DateTime.MinValue rather than null, and a search instance cannot leave
        /// them empty. REQUESTDATE1 and REQUESTDATE2 are separate string members.
        /// </summary>
        public DateTime REQUESDATETTIME { get; set; }
        public string STOCKINUSER { get; set; }
        public DateTime STOCKINDATE { get; set; }
        public string OUTSROCKUSER { get; set; }
        public DateTime OUTSTORAGEBINDATE { get; set; }
        public string DELIVERY_WERKS { get; set; }
        public string SXWZ { get; set; }
        public string DESCRIBE_SITE { get; set; }
        public string LIFNR_MAKE { get; set; }
        public string CARRIER { get; set; }
        public string MATCOUNT { get; set; }
        public string EBELN { get; set; }
        public string BATCH { get; set; }
        public string REQUESTDATE1 { get; set; }
        public string REQUESTDATE2 { get; set; }
        public string DataArea { get; set; }
    }

    /// <summary>
    /// A kanban barcode with its request, stock-in and stock-out users and times (the
    /// KanbanMonitorModel grid columns).
    /// </summary>
    [Serializable]
    public class KanbanMonitorResult
    {
        public string MATHU { get; set; }
        public string MATERIALNO { get; set; }
        public string REQUESTUSER { get; set; }
        /// <summary>
        /// These three timestamps also default to DateTime.MinValue (year 1). A row whose source
        /// leaves one unset holds that value, and a display must treat it as empty if it should
        /// show blank.
        /// </summary>
        public DateTime REQUESDATETTIME { get; set; }
        public string STOCKINUSER { get; set; }
        public DateTime STOCKINDATE { get; set; }
        public string OUTSROCKUSER { get; set; }
        public DateTime OUTSTORAGEBINDATE { get; set; }
        public string DELIVERY_WERKS { get; set; }
        public string SXWZ { get; set; }
        public string DESCRIBE_SITE { get; set; }
        public string LIFNR_MAKE { get; set; }
        public string CARRIER { get; set; }
        public string MATCOUNT { get; set; }
        public string EBELN { get; set; }
        public string BATCH { get; set; }
    }
}
