/*
 * Carries one material of the workstation check, with its MAINA and MAINB line pairs and the check
 * criteria, all as strings with no logic.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>
    /// A material of the workstation check with its supply routes, and the check criteria
    /// (WSCheckLineModel).
    /// </summary>
    [Serializable]
    public class WorkStorageCheck
    {
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string AREAID { get; set; }
        public string AREACODE { get; set; }
        public string AREANAME { get; set; }
        public string WERKSNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string MAINALINEID { get; set; }
        public string MAINALINENO { get; set; }
        public string MAINBLINEID { get; set; }
        public string MAINBLINENO { get; set; }
        public string YESORNO { get; set; }
        /// <summary>
        /// wscmList is a single string, not a collection, so any list it carries must be encoded
        /// into text and parsed back out by the code that uses it.
        /// </summary>
        public string wscmList { get; set; }
    }
}
