/*
 * Flattens a source-list row with exactly two quota slots into numbered string properties, VDATU1
 * to MENGE1 and QUOTE2 to MENGE2; a third quota has no slot.
 */
using System;

namespace TELVENEX.MD.Entity.Query
{
    /// <summary>A source-list row with its two quotas (货源清单).</summary>
    [Serializable]
    public class BESIInfo
    {
        public string BESIID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSNO { get; set; }
        public string VDATU1 { get; set; }
        public string QUOTE1 { get; set; }
        public string BDATU1 { get; set; }
        public string MENGE1 { get; set; }
        public string QUOTE2 { get; set; }
        public string VDATU2 { get; set; }
        public string BDATU2 { get; set; }
        public string MENGE2 { get; set; }
        /// <summary>
        /// InfoList is one string, not a list.
        /// </summary>
        public string InfoList { get; set; }
    }
}
