/*
 * Holds one plant; the Report plant list uses WerksId as the value and WerksNo as the text.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A plant (工厂).</summary>
    [Serializable]
    public class Factory
    {
        public string WerksId { get; set; }
        public string WerksNo { get; set; }
        public string ProductionBase { get; set; }
        public string WerksName { get; set; }
        public string StorageNo { get; set; }
        public string Remark { get; set; }
        public string CreateUser { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// UPDATEUSER alone is upper case, so any mapping by name must follow each spelling.
        /// </summary>
        public string UPDATEUSER { get; set; }
        public DateTime UpdateDate { get; set; }
        public string FlgDel { get; set; }
    }
}
