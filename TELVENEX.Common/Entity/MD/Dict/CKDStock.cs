/*
 * Holds one row of CKD part stock, with the part's id, number and name and the creating and
 * updating users.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>CKD part stock synced from SAP (CKD库存).</summary>
    [Serializable]
    public class CKDStock
    {
        public string CKDSTOCKID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSNO { get; set; }
        public string LGORT { get; set; }
        /// <summary>
        /// CLABS and MENGE are strings, so any sums or comparisons must parse them first.
        /// </summary>
        public string CLABS { get; set; }
        public string MENGE { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
