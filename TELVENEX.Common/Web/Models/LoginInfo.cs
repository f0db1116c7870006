using System;

namespace TELVENEX.Common.Web.Models
{
    /// <summary>The user signed in for this visit.</summary>
    [Serializable]
    public class LoginInfo
    {
        public string UserName { get; set; }
    }
}
