/*
 * Holds one storage-area row. The cargo type is kept twice, as CARGOTYPE and CARGOTYPECH, and the
 * company as ID, name and code strings; nothing here links the paired values.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A storage area (区域).</summary>
    [Serializable]
    public class StorageArea
    {
        public string AREAID { get; set; }
        public string AREACODE { get; set; }
        public string AREANAME { get; set; }
        public string CARGOTYPE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string CARGOTYPECH { get; set; }
        public string REMARK { get; set; }
        /// <summary>
        /// A string flag, not a bool.
        /// </summary>
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
