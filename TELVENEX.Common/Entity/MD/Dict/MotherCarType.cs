/*
 * Holds one mother-cart type row; MotherSonRelation repeats its ID, number and content as plain
 * strings rather than holding a MotherCarType object.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A mother-cart type (母车).</summary>
    [Serializable]
    public class MotherCarType
    {
        public string MOTHERCARTYPEID { get; set; }
        public string MOTHERCARTYPENO { get; set; }
        public string MOTHERCARTYPECONTENT { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
