/*
 * Holds one CKD batch priority rule: a filter type with its content text, a filter string, an int
 * PRIORITY and an ISACTIVE flag, scoped to a plant.
 */
using System;

namespace TELVENEX.Model.Dict
{
    /// <summary>A CKD batch priority rule (CKD批次优先级).</summary>
    [Serializable]
    public class CKDBatchPriority
    {
        public string CKDBATCHPRIORITYID { get; set; }
        public string FILTERTYPE { get; set; }
        public string FILTERTYPECONTENT { get; set; }
        public string FILTERSTRING { get; set; }
        /// <summary>
        /// An int that reads 0 when unset; this class does not fix which direction counts as higher
        /// priority.
        /// </summary>
        public int PRIORITY { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string ISACTIVE { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
    }
}
