using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>
    /// A part under its low or over its high storage alarm value, and the alarm search
    /// (AlertLowerModel, AlertUpperModel, ALertModel); SELECTID holds the selected keys of an export.
    /// </summary>
    [Serializable]
    public class AlertLowUpInfo
    {
        public string MATLUID { get; set; }
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        public string LINENO { get; set; }
        public string CORPCODE { get; set; }
        public string BINNO { get; set; }
        public string AREACODE { get; set; }
        public string SORTNAME { get; set; }
        public string CARGOTYPE { get; set; }
        public string HUSUM { get; set; }
        public string SINGLESUM { get; set; }
        public string STOCKSUM { get; set; }
        public string ALERTTIME { get; set; }
        public string WERKSNO { get; set; }
        public string MATERIALID { get; set; }
        public string BINID { get; set; }
        public string BINNAME { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string FLAG { get; set; }
        public int LOWERNUMBER { get; set; }
        public int UPPERNUMBER { get; set; }
        public string QueryImport { get; set; }
        public string HidMATERIALNO { get; set; }
        public string SELECTID { get; set; }
    }
}
