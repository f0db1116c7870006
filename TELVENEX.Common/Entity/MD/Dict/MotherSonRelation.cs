/*
 * Describes one mother/son cart relation as a flat row. It holds no MotherCarType or SonCarType
 * objects; it repeats their ID, number and content strings, and it does the same for part, line,
 * plant and company. Nothing here keeps an ID and its matching number or name in step, so whoever
 * fills the row must do that.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A mother/son cart relation (子母车关系).</summary>
    [Serializable]
    public class MotherSonRelation
    {
        public string MSID { get; set; }
        public string MOTHERCARTYPEID { get; set; }
        public string MOTHERCARTYPENO { get; set; }
        public string MOTHERCARTYPECONTENT { get; set; }
        public string SONCARTYPEID { get; set; }
        public string SONCARTYPENO { get; set; }
        public string SONCARTYPECONTENT { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string CAROPENNAME { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string WERKSNO { get; set; }
        public string CORPCODE { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string WERKSNAME { get; set; }
        public string WERKSID { get; set; }
        public string FLGDEL { get; set; }
        public string MATERIALID { get; set; }
        public string LINEID { get; set; }
        /// <summary>
        /// CAROPEN sits beside CAROPENNAME, and this class does not link the two.
        /// </summary>
        public string CAROPEN { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
    }
}
