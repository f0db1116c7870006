using System.Configuration;

namespace TELVENEX.MD.Web.Common
{
    /// <summary>Reads the web application's settings.</summary>
    public class web
    {
        /// <summary>The appSettings value of key, or null when the key is absent.</summary>
        public string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
