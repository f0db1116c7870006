/*
 * Serializable row and search for request counts per time slot. RequestNumber and
 * StatisticalTimeZone are strings, while StatisticalTime is an int that reads 0 until set, so a
 * slot value of 0 cannot be told from an unset one.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>The requests of one time slot, and the request concentration search (GoodsConcentrateModel).</summary>
    [Serializable]
    public class ReportGoodsConcentrate
    {
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string REQUESTTIME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string RequestNumber { get; set; }
        public string StatisticalTimeZone { get; set; }
        public int StatisticalTime { get; set; }
    }
}
