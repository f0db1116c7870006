/*
 * Holds one return-reason row: an ID, a number, a description, the delete flag and the audit
 * fields, all plain auto-properties.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A return reason (退货原因).</summary>
    [Serializable]
    public class ReturnReason
    {
        public string REASONID { get; set; }
        public string REASONNO { get; set; }
        public string REASONDESC { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
