/*
 * Holds one part's fixture data for a workstation. Most fixture fields come in two parallel sets
 * marked by the suffixes 1 and 2, such as GWQJ1 and GWQJ2, QJSL1 and QJSL2, or DATAB1 and DATAB2.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>The fixture placement of a part at its workstations (工站零件关系).</summary>
    [Serializable]
    public class GWQJ
    {
        public string GWQJID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string CX { get; set; }
        public string HK { get; set; }
        public string QJFD { get; set; }
        public DateTime CYSJ { get; set; }
        public DateTime QXSJ { get; set; }
        public string PLACEDISID { get; set; }
        public string GWGX { get; set; }
        public string LILA { get; set; }
        public string YSS { get; set; }
        public string TFILE { get; set; }
        public string MAID { get; set; }
        /// <summary>
        /// The first set's field is GWQJ1 rather than GWQJ because C# forbids a member named like
        /// its enclosing class.
        /// </summary>
        public string GWQJ1 { get; set; }
        public string GXXS1 { get; set; }
        public string REMARK1 { get; set; }
        public DateTime DATAB1 { get; set; }
        public DateTime DATABI1 { get; set; }
        /// <summary>
        /// The int members here and below default to 0 when unset, so a 0 cannot be told apart from
        /// a missing value.
        /// </summary>
        public int QJSL1 { get; set; }
        public int W_GHSL1 { get; set; }
        public int F_BFXS1 { get; set; }
        public string F_BFWZ1 { get; set; }
        public string GWQJ2 { get; set; }
        public string GXXS2 { get; set; }
        public string REMARK2 { get; set; }
        public int W_GHSL2 { get; set; }
        public int F_BFXS2 { get; set; }
        public string F_BFWZ2 { get; set; }
        public DateTime DATAB2 { get; set; }
        public DateTime DATABI2 { get; set; }
        public int QJSL2 { get; set; }
        public string TP { get; set; }
        public int TPSL { get; set; }
        public string LIFNR { get; set; }
        public string SXFS { get; set; }
        public DateTime CREATEDATE { get; set; }
        public DateTime UPDATEDATE { get; set; }
        /// <summary>
        /// UPDATEDATETXT is a string kept beside the DateTime UPDATEDATE, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public string UPDATEDATETXT { get; set; }
        public string DELIVERY_SITE { get; set; }
        public string WERKSNO { get; set; }
        public string GXQJ1 { get; set; }
        public string F_REMARK11 { get; set; }
        public string GXQJ2 { get; set; }
        public string F_REMARK21 { get; set; }
        public string YHXS { get; set; }
        public string T_B_PLACEDISID { get; set; }
    }
}
