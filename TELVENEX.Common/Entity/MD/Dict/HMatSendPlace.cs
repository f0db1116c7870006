/*
 * Holds one ship-from place of in-house parts: its id, number and name, remarks, a string delete
 * flag, and the creating and updating users with their dates.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A ship-from place of in-house parts (自制件发货地).</summary>
    [Serializable]
    public class HMatSendPlace
    {
        public string SENDPLACEID { get; set; }
        public string SENDPLACENO { get; set; }
        public string SENDPLACENAME { get; set; }
        public string REMARK { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
