/*
 * Holds one part-category row as plain auto-properties with no checks; unset strings stay null and
 * both DateTime fields read DateTime.MinValue until a caller assigns them.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A part category (零件类别).</summary>
    [Serializable]
    public class MaterialSort
    {
        public string MATSORTID { get; set; }
        public string MATSORTNO { get; set; }
        public string SORTNAME { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
    }
}
