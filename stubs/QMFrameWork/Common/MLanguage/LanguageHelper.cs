using System.Configuration;
using System.Globalization;

namespace QMFrameWork.Common.MLanguage
{
    /// <summary>The language of the pages and resources: appSettings "Language", zh-CN when unset.</summary>
    public static class LanguageHelper
    {
        public static CultureInfo Culture { get; private set; }

        public static void Config()
        {
            string name = ConfigurationManager.AppSettings["Language"];
            Culture = new CultureInfo(string.IsNullOrEmpty(name) ? "zh-CN" : name);
        }
    }
}
