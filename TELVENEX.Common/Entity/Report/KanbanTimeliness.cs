/*
 * Holds one row of the kanban arrival timeliness report and the fields its search sends. Every
 * member is a string with no parsing or checks, so dates, counts and flags go in and out as text,
 * and an unset value is null.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>The arrival timeliness of a kanban, and its search (KanbanTimelinessModel).</summary>
    [Serializable]
    public class ReportKanbanTimelinessInfo
    {
        public string RequestHU { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string RequestTime { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string Supplier { get; set; }
        public string ChunYun { get; set; }
        public string RequestUser { get; set; }
        public string GWQJH { get; set; }
        public string RequestNumber { get; set; }
        public string ConsumeTime { get; set; }
        public string YJTIME { get; set; }
        public string STOCKINDATE { get; set; }
        public string OverTime { get; set; }
        public string PLACEDISID { get; set; }
        public string PLACEDISNO { get; set; }
        public string DESCRIBE_SITE { get; set; }
        public string CreateTime { get; set; }
        public string IsOverTime { get; set; }
        /// <summary>
        /// RequestTimeBegin and RequestTimeEnd are the search's request-time bounds. Because they
        /// are strings, any format or comparison is left to the code that reads them.
        /// </summary>
        public string RequestTimeBegin { get; set; }
        public string RequestTimeEnd { get; set; }
        public string SelectDatabases { get; set; }
    }
}
