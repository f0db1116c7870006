/*
 * Serializable record shared by the kanban query's search, its summary counts and the rows of all
 * six layouts, so each use fills only some properties and leaves the rest at their defaults.
 * Strings start null and ints start 0, which makes an unfilled count read as zero. OutputLayout is
 * a string, and nothing here ties it to which fields are set.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>
    /// The kanban query: its search and summary counts (KanbanQueryModel) and a row of any of its six
    /// layouts (KanbanQuery1Model to KanbanQuery6Model).
    /// </summary>
    [Serializable]
    public class ReportKanbanQueryInfo
    {
        public string DataID { get; set; }
        public string MATHU { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// RequestTimeBegin and RequestTimeEnd are search bounds beside the row's REQUESTTIME. All
        /// three are strings with no format fixed here.
        /// </summary>
        public string RequestTimeBegin { get; set; }
        public string RequestTimeEnd { get; set; }
        public string WERKSID { get; set; }
        public string DELIVERY_WERKS { get; set; }
        public string WERKSNAME { get; set; }
        public string DELIVERY_SITE { get; set; }
        public string PLACEDISNO { get; set; }
        public string DESCRIBE_SITE { get; set; }
        public string LIFNR_MAKE { get; set; }
        public string CARRIER { get; set; }
        /// <summary>
        /// SmrkFlag, GrindFlag, DelFlag and the three database fields are search inputs kept as
        /// strings, and no allowed values are defined here.
        /// </summary>
        public string SmrkFlag { get; set; }
        public string GrindFlag { get; set; }
        public string DelFlag { get; set; }
        public string FirstDatabase { get; set; }
        public string SecondDatabase { get; set; }
        public string LocalDatabase { get; set; }
        public string OutputLayout { get; set; }
        /// <summary>
        /// The Country, CKD and ZZJ groups each hold Count, Confirm, Import, Export and Delete as
        /// ints. Nothing here keeps the parts within their Count or sums them into RequestHUCount.
        /// </summary>
        public int RequestHUCount { get; set; }
        public int CountryCount { get; set; }
        public int CountryConfirm { get; set; }
        public int CountryImport { get; set; }
        public int CountryExport { get; set; }
        public int CountryDelete { get; set; }
        public int CKDCount { get; set; }
        public int CKDConfirm { get; set; }
        public int CKDImport { get; set; }
        public int CKDExport { get; set; }
        public int CKDDelete { get; set; }
        public int ZZJCount { get; set; }
        public int ZZJConfirm { get; set; }
        public int ZZJImport { get; set; }
        public int ZZJExport { get; set; }
        public int ZZJDelete { get; set; }
        /// <summary>
        /// MATCOUNT and TPSL are ints here, unlike the string counts of the other report records,
        /// so copying between them needs a conversion.
        /// </summary>
        public int MATCOUNT { get; set; }
        public string CORPCODE { get; set; }
        public string LINENO { get; set; }
        public string SITE { get; set; }
        public string BINNO { get; set; }
        public string GWQJH { get; set; }
        public string REQUESTTIME { get; set; }
        public string REQUESTUSER { get; set; }
        public string UTENSILNO { get; set; }
        public string EBELN { get; set; }
        public string BATCH { get; set; }
        public string GRIND { get; set; }
        /// <summary>
        /// STOCKINDATE, OUTSTORAGEBINDATE and SDATE are strings, not DateTime values, so a sort on
        /// them orders text, not time, unless they are parsed.
        /// </summary>
        public string STOCKINDATE { get; set; }
        public string GIIND { get; set; }
        public string OUTSTORAGEBINDATE { get; set; }
        public string SPIND { get; set; }
        public string SPREA { get; set; }
        public string TPTMH { get; set; }
        public string TPXH { get; set; }
        public int TPSL { get; set; }
        public string SDATE { get; set; }
        public string SMRK { get; set; }
        public string R3GRN { get; set; }
        public string R3GIN { get; set; }
        public string INUSER { get; set; }
    }
}
