/*
 * Holds one part assigned to a repacking station. Besides the ids, it carries the numbers and
 * names of the part, the station, the part category and the plant, and two sets of warehouse
 * fields, LOCCORP and OLDCOPR.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A part assigned to a repacking station (转换包装台与零件关系).</summary>
    [Serializable]
    public class CpackPlaceMat
    {
        public string CPACKPLACEMATID { get; set; }
        public string MATERIALID { get; set; }
        public string CPACKPLACEID { get; set; }
        public string CPACKPLACECORP { get; set; }
        /// <summary>
        /// OLDCOPRCODE, OLDCOPRID and OLDCOPRNAME keep this spelling, and any mapping by name must
        /// use it.
        /// </summary>
        public string OLDCOPRCODE { get; set; }
        public string MATERIALNO { get; set; }
        public string WERKSNO { get; set; }
        /// <summary>
        /// WCONTENT and FCONTENT are ints that default to 0; each sits beside a package-type
        /// string, WPACKAGETYPE and FPACKAGETYPE.
        /// </summary>
        public int WCONTENT { get; set; }
        public string WPACKAGETYPE { get; set; }
        public int FCONTENT { get; set; }
        public string FPACKAGETYPE { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string CPACKPLACENO { get; set; }
        public string CPACKPLACENAME { get; set; }
        public string MATERIALNAME { get; set; }
        public string MATSORTID { get; set; }
        public string MATSORTNO { get; set; }
        public string SORTNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
        public string LOCCORPID { get; set; }
        public string LOCCORPNAME { get; set; }
        public string LOCCORPCODE { get; set; }
        public string OLDCOPRID { get; set; }
        public string OLDCOPRNAME { get; set; }
        public string FLGDEL { get; set; }
        public string LIFNR { get; set; }
    }
}
