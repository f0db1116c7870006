using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>A material-box summary, and its search (RepGoodBoxModel).</summary>
    [Serializable]
    public class RepGoodBoxInfo
    {
        public string GOODBOXNO { get; set; }
        public string GOODBOXSTATUS { get; set; }
        public string CREATEDATE { get; set; }
        public string GETMATERIALSNO { get; set; }
    }

    /// <summary>A stocking order of a material-box summary (RepGoodBoxDetailModel).</summary>
    [Serializable]
    public class RepGoodBoxDetailInfo
    {
        public string GETMATERIALSNO { get; set; }
        public string GOODBOXNO { get; set; }
    }
}
