using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A fixture of in-house parts (自制件器具).</summary>
    [Serializable]
    public class UtenSil
    {
        public string UTENSILID { get; set; }
        public string UTENSILNO { get; set; }
        public string UTENSILNAME { get; set; }
        /// <summary>
        /// The corp id, name and code are separate strings that no member here keeps in agreement.
        /// </summary>
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CORPCODE { get; set; }
        public string REMARK { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        /// <summary>
        /// An unset date reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
