/*
 * Holds one request-type row for a part, keyed by ID, with plant, company and part carried as
 * repeated ID, number and name strings.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>The request type of a part in a warehouse (要货类型).</summary>
    [Serializable]
    public class RequestType
    {
        public string ID { get; set; }
        public string WERKSNO { get; set; }
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// REQTYPE is free text here; this class does not limit the allowed codes.
        /// </summary>
        public string REQTYPE { get; set; }
        /// <summary>
        /// An int, so it reads 0 when unset.
        /// </summary>
        public int CONSUMETIME { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSER { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
    }
}
