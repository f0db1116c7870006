/*
 * Holds one quota row and pairs raw values with ready-made display text. QUOTE and MENGE are ints
 * with QUOTETXT and MENGETXT beside them, and each date string has BEGIN, END and TXT companions.
 * These are separate properties, so changing one never updates its twin.
 */
using System;

namespace TELVENEX.MD.Entity.Dict
{
    /// <summary>A supplier quota synced from JDE (配额); VDATU and BDATU are date texts, null when unset.</summary>
    [Serializable]
    public class QuoTa
    {
        public string QUOTAID { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string WERKSNO { get; set; }
        /// <summary>
        /// QUPOS, QUOTE and MENGE are ints, so an unset value reads 0, which looks the same as a
        /// real zero.
        /// </summary>
        public int QUPOS { get; set; }
        public string VDATU { get; set; }
        public string VDATUBEGIN { get; set; }
        public string VDATUEND { get; set; }
        public string VDATUTXT { get; set; }
        public string BDATU { get; set; }
        public string BDATUBEGIN { get; set; }
        public string BDATUEND { get; set; }
        public string BDATUTXT { get; set; }
        public string LIFNR { get; set; }
        public int QUOTE { get; set; }
        public string QUOTETXT { get; set; }
        public int MENGE { get; set; }
        public string MENGETXT { get; set; }
        public string CREATEUSER { get; set; }
        public string CREATEUSERNAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPDATEUSER { get; set; }
        public string UPDATEUSERNAME { get; set; }
        public DateTime UPDATEDATE { get; set; }
        public string UPDATEDATETXT { get; set; }
        public string MATERIALNAME { get; set; }
    }
}
