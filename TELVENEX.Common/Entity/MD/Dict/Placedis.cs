/*
 * Holds one delivery-place row, with plant and company each repeated as ID, number and name
 * strings. Every field is a plain auto-property, so OUT and FLGDEL accept any text and no value is
 * checked here.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A delivery place (要货地); OUT is "1" or "0".</summary>
    [Serializable]
    public class Placedis
    {
        public string PLACEDISID { get; set; }
        public string PLACEDISNO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNO { get; set; }
        public string WERKSNAME { get; set; }
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        /// <summary>
        /// ORDER_COST is text, not a number, so any arithmetic on it needs a parse first.
        /// </summary>
        public string ORDER_COST { get; set; }
        public string DESCRIBE_SITE { get; set; }
        public string OUT { get; set; }
        public string REMARK { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
    }
}
