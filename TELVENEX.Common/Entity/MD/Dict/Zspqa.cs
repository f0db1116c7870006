/*
 * Holds one special-quota row, tied to a quota through QUOTAID. Its VDATU and BDATU are DateTime
 * with TXT string twins, while VDATUBYQUTAO and BDATUBYQUTAO are separate strings; none of these
 * is derived from another inside the class.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A special quota (特殊配额).</summary>
    [Serializable]
    public class Zspqa
    {
        public string ZSPQAID { get; set; }
        public string QUOTAID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNOTXT { get; set; }
        public string MATERIALNO { get; set; }
        public string WERKSNO { get; set; }
        public string LIFNR { get; set; }
        /// <summary>
        /// MONTH is a string, so any ordering or range test on it compares text unless the value is
        /// parsed.
        /// </summary>
        public string MONTH { get; set; }
        public string BDATUBYQUTAO { get; set; }
        public string VDATUBYQUTAO { get; set; }
        public DateTime VDATU { get; set; }
        public string VDATUTXT { get; set; }
        public DateTime BDATU { get; set; }
        public string BDATUTXT { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string FLGDEL { get; set; }
        public string MATERIALNAME { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }
    }
}
