/*
 * Holds one delivery route with its number and name, the owning warehouse's id, code and name,
 * remarks, a delete flag and audit fields.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A delivery route (路线).</summary>
    [Serializable]
    public class Line
    {
        public string LINEID { get; set; }
        public string LINENO { get; set; }
        public string LINENAME { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        /// <summary>
        /// PLANDATE and REPEATDATE are ints, not dates, and default to 0.
        /// </summary>
        public int PLANDATE { get; set; }
        public int REPEATDATE { get; set; }
        public string REMARK { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
