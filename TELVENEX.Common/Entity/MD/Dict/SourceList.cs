/*
 * Holds one source-list row. Here VDATU and BDATU are DateTime, unlike the string dates of QuoTa,
 * and each has BEGIN and END string companions that are separate properties.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A source-list record (货源清单).</summary>
    [Serializable]
    public class SourceList
    {
        public string SOURCELISTID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string ZEORD { get; set; }
        /// <summary>
        /// When unset, this reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime VDATU { get; set; }
        public string VDATUBEGIN { get; set; }
        public string VDATUEND { get; set; }
        public DateTime BDATU { get; set; }
        public string BDATUBEGIN { get; set; }
        public string BDATUEND { get; set; }
        public string LIFNR { get; set; }
        public string EBELN { get; set; }
        public string EBELP { get; set; }
        public string FLGDEL { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string UPDATEDATETXT { get; set; }
        /// <summary>
        /// status is lower-case unlike the other properties, which matters to any mapping that
        /// matches column names case-sensitively.
        /// </summary>
        public string status { get; set; }
        public string MATERIALNAME { get; set; }
    }
}
