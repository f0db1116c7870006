/*
 * Returns a fixed list of database-level choices with IDs "0", "1" and "2" as the text form of a
 * ComboboxResult; nothing is read from a service or database.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity.Common;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web.Controllers;
namespace TELVENEX.Report.Web.Controllers
{
    public partial class DictController : Controller
    {
        /// <summary>
        /// 载入数据库级别下拉框数据源
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetDataAreaSources()
        {
            try
            {
                ComboboxResult result = new ComboboxResult();
                result.Add(new ComboboxItem { ID = "0", Text = "当前数据库" });
                result.Add(new ComboboxItem { ID = "1", Text = "一级数据库" });
                result.Add(new ComboboxItem { ID = "2", Text = "二级数据库" });
                // The response body is whatever ComboboxResult.ToString produces, returned as
                // plain content through Content.
                return Content(result.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
