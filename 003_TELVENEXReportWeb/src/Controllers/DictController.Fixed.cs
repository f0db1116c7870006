using System.Collections.Generic;
using System.Web.Mvc;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>The fixed lists the Report models' JsonUtl name by kind, kept in the apps' shared App_Data/ModelDictionary.xml.</summary>
    public partial class DictController
    {
        [HandleException]
        public ActionResult GetFixedComboxSource(string kind)
        {
            ComboboxResult result = new ComboboxResult();
            result.Add(new ComboboxItem { ID = "", Text = "" });
            foreach (KeyValuePair<string, string> item in ModelDictionaryHandler.Get(kind ?? ""))
                result.Add(new ComboboxItem { ID = item.Key, Text = item.Value });
            return Content(result.ToString());
        }
    }
}
