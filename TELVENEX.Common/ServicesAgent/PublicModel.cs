using System;
using System.Data;

namespace TELVENEX.ServicesAgent
{
    /// <summary>
    /// A service answer of the PLP functions: whether it succeeded, its message, the record it
    /// returns, a table of rows and a status code.
    /// </summary>
    [Serializable]
    public class PublicModel<T>
    {
        public bool result { get; set; }
        public string msg { get; set; }
        public T ReturnModel { get; set; }
        public DataTable dt { get; set; }
        public int STATUS { get; set; }
    }
}
