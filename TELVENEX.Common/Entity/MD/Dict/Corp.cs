/*
 * Holds one warehouse. The MD storage lists use CORPID or CORPCODE as the value and CORPCODE,
 * optionally followed by CORPNAME, as the text; the Report list uses CORPID and CORPCODE.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A warehouse (仓库).</summary>
    [Serializable]
    public class Corp
    {
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string WERKSID { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
    }
}
