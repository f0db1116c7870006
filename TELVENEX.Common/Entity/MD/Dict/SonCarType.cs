/*
 * Holds one son-cart type row with the same fields as MotherCarType; MotherSonRelation repeats its
 * ID, number and content as strings rather than holding this object.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A son-cart type (子车).</summary>
    [Serializable]
    public class SonCarType
    {
        public string SONCARTYPEID { get; set; }
        public string SONCARTYPENO { get; set; }
        public string SONCARTYPECONTENT { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
