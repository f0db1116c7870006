using System;
using System.Data;

namespace TELVENEX.PLP.Entity.Sys
{
    /// <summary>A PLP service answer: whether it succeeded, its message, its model and its rows.</summary>
    [Serializable]
    public class PublicModel<T>
    {
        public bool result { get; set; }
        public string msg { get; set; }
        public int STATUS { get; set; }
        public T ReturnModel { get; set; }
        public DataTable dt { get; set; }
    }
}
