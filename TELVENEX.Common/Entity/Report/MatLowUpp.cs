/*
 * Carries one part that is under its low or over its high storage limit. Its limits, counts and
 * alert data are strings, and the class has no behaviour of its own.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A part under its low or over its high storage limit, and the search (MatLowerUpperModel).</summary>
    [Serializable]
    public class MatLowUppInfo
    {
        public string MATLUID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string CORPCODE { get; set; }
        public string WERKSNO { get; set; }
        public string LINENO { get; set; }
        public string BINNO { get; set; }
        public string AREACODE { get; set; }
        public string SORTNAME { get; set; }
        public string CARGOTYPE { get; set; }
        public string HUSUM { get; set; }
        public string ALERTNUM { get; set; }
        public string ALERTTIME { get; set; }
        /// <summary>
        /// LOWNUM and UPNUM hold the limits as text, so comparing them with HUSUM or ALERTNUM needs
        /// a numeric parse by the caller. A string compare would put "10" before "9".
        /// </summary>
        public string LOWNUM { get; set; }
        public string UPNUM { get; set; }
        public string MATERIALID { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        /// <summary>
        /// LOWUPFLAG is a free string, and the class does not restrict its values.
        /// </summary>
        public string LOWUPFLAG { get; set; }
    }
}
