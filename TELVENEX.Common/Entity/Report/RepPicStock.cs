using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>The search of the per-user stock-in workload statistic (RepPicStockInModel).</summary>
    [Serializable]
    public class RepPicStockIn
    {
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
    }

    /// <summary>The stock-in count of one user.</summary>
    [Serializable]
    public class RepPicStockInItem
    {
        public string USERNAME { get; set; }
        public int AMOUNT { get; set; }
    }

    /// <summary>The search of the per-user stock-out workload statistic (RepPicStockOutModel).</summary>
    [Serializable]
    public class RepPicStockOut
    {
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
    }

    /// <summary>The stock-out count of one user.</summary>
    [Serializable]
    public class RepPicStockOutItem
    {
        public string USERNAME { get; set; }
        public int AMOUNT { get; set; }
    }

    /// <summary>The search of the per-user request workload statistic (RepPicStockRequestModel).</summary>
    [Serializable]
    public class RepPicStockRequest
    {
        public string CORPID { get; set; }
        public string CORPCODE { get; set; }
        public string CORPNAME { get; set; }
        public string CREATEDATEBEGIN { get; set; }
        public string CREATEDATEEND { get; set; }
    }

    /// <summary>The request count of one user.</summary>
    [Serializable]
    public class RepPicStockRequestItem
    {
        public string USERNAME { get; set; }
        public int AMOUNT { get; set; }
    }
}
