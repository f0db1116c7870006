/*
 * Holds the low and high stock levels of one part, scoped by plant, warehouse and route, each
 * given by id, number or code, and name.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>The low and high stock alert levels of a part (零件高低储).</summary>
    [Serializable]
    public class MatLowerUpper
    {
        public string MATLUID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// LOWERNUMBER and UPPERNUMBER are independent ints, and this class sets no order between
        /// them.
        /// </summary>
        public int LOWERNUMBER { get; set; }
        public int UPPERNUMBER { get; set; }
        /// <summary>
        /// The alert flags are strings. ALERTTIME is a non-nullable DateTime that reads
        /// DateTime.MinValue until set.
        /// </summary>
        public string LOWERALERTFLAG { get; set; }
        public string UPPERALERTFLAG { get; set; }
        public int CACHELOWNUMBER { get; set; }
        public DateTime ALERTTIME { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
