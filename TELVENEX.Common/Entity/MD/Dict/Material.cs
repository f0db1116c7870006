/*
 * Holds one part with its category, plant, stop flag and reason, and audit fields; MATERIALSORT
 * can also carry the category objects themselves.
 */
using System;
using System.Collections.Generic;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A part (零件); MATSORTID holds its category ids joined by commas.</summary>
    [Serializable]
    public class Material
    {
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// For example, a part in categories S1 and S2 stores S1,S2, and splitting on commas gives
        /// the two ids.
        /// </summary>
        public string MATSORTID { get; set; }
        public string MATSORTNO { get; set; }
        public string SORTNAME { get; set; }
        /// <summary>
        /// MATERIALLEVEL and CONSUMETIME are ints that default to 0.
        /// </summary>
        public int MATERIALLEVEL { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public int CONSUMETIME { get; set; }
        public string STOPFLG { get; set; }
        public string STOPFLGNAME { get; set; }
        public string STOPREASON { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
        public string MATITEM { get; set; }
        public string SORTTYPE { get; set; }
        /// <summary>
        /// The list has no initializer, so it is null until assigned and must be checked before
        /// iterating.
        /// </summary>
        public List<MaterialSort> MATERIALSORT { get; set; }
    }
}
