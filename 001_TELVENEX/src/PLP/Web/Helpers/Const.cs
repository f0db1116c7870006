using System;
using System.Collections.Generic;

namespace TELVENEX.PLP.Web.Helpers
{
    /// <summary>Lookups of the signed-in user's rights.</summary>
    public static class Const
    {
        /// <summary>The permissions of user userName under the function key (e.g. "Print.SendForm").</summary>
        public static List<string> GetPermissions(string userName, string key)
        {
            throw new NotImplementedException("the user-rights lookup of the management center is not available here");
        }
    }
}
