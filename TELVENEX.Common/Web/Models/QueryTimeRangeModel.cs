namespace TELVENEX.Common.Web.Models
{
    /// <summary>A date range of a report query, as yyyy-MM-dd text.</summary>
    public class QueryTimeRangeModel
    {
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }
}
