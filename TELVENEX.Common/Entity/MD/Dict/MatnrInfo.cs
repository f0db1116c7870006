/*
 * Stores one part master row as plain properties; CREATEDATE is the only non-string field and
 * reads DateTime.MinValue until set.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A part master record synced from SAP (物料主档).</summary>
    [Serializable]
    public class MatnrInfo
    {
        public string MATNRID { get; set; }
        public string MATNR { get; set; }
        public string MATSORT { get; set; }
        public string MAKTX { get; set; }
        public string WERKS { get; set; }
        public DateTime CREATEDATE { get; set; }
    }
}
