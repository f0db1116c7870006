/*
 * Serializable slip record filled for the C-pack print. Every field is a string except FCONTENT,
 * an int that reads 0 until set. REQUESTTIME, PRINTTIME1 and ARRIVETIME are strings with no format
 * fixed here.
 */
using System;

namespace TELVENEX.Model.Bus
{
    /// <summary>A delivery slip of a scanned material, as the C-pack print fills it.</summary>
    [Serializable]
    public class PrintCpack
    {
        public string PREPAIRFORMID { get; set; }
        public string LOCORP { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATHU { get; set; }
        public string SITE { get; set; }
        public string NEWBIN { get; set; }
        public string PROVIDER { get; set; }
        public string BATHNO { get; set; }
        public string CARRIER { get; set; }
        public string FPACKAGETYPE { get; set; }
        public string SXWZ { get; set; }
        public int FCONTENT { get; set; }
        public string REQUESTTIME { get; set; }
        public string PRINTTIME1 { get; set; }
        public string ARRIVETIME { get; set; }
    }
}
