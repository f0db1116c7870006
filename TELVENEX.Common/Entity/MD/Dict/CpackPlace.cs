/*
 * Holds one repacking station together with the id, code and name of its warehouse, plus remarks,
 * delete flag and audit fields.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A repacking station (转换包装台).</summary>
    [Serializable]
    public class CpackPlace
    {
        public string CPACKPLACEID { get; set; }
        public string CPACKPLACENO { get; set; }
        public string CPACKPLACENAME { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string REMARK { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        /// <summary>
        /// The audit dates are non-nullable DateTime values.
        /// </summary>
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
