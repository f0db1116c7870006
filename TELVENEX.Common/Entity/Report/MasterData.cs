/*
 * Holds one material's master-data check row as plain strings, with no logic.
 */
using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>The master-data check of a material, and its search (MasterDataModel).</summary>
    [Serializable]
    public class MasterDataInfo
    {
        public string MATERIALID { get; set; }
        public string MATERIALNO { get; set; }
        public string WORKSTATION { get; set; }
        public string SOURCELIST { get; set; }
        public string QUTA { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// The four Style members pair by name with WORKSTATION, SOURCELIST, QUTA and STATUS, but
        /// nothing here links their values.
        /// </summary>
        public string WorkStationStyle { get; set; }
        public string SourceListStyle { get; set; }
        public string QutaStyle { get; set; }
        public string StatusStyle { get; set; }
        public string MATERIALNAME { get; set; }
    }
}
