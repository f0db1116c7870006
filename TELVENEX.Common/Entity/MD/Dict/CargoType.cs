/*
 * Holds one storage-location type with its id, code, name, remarks, string delete flag and audit
 * fields.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A storage-location type (货位类型).</summary>
    [Serializable]
    public class CargoType
    {
        public string CARGOTYPEID { get; set; }
        public string CARGOTYPECODE { get; set; }
        public string CARGOTYPENAME { get; set; }
        public string CARGOTYPE { get; set; }
        public string CARGOTYPECH { get; set; }
        public string STOCKTYPE { get; set; }
        public string REMARK { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        /// <summary>
        /// CREATEDATE and UPDATEDATE are non-nullable and read DateTime.MinValue when never set.
        /// </summary>
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
