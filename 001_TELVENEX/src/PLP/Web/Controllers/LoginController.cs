/*
 * Serves the login page: its single action returns the default view with no model, and the
 * controller adds nothing else to its QController base.
 */
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Models;
using TELVENEX.ServicesAgent;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.ExceptionHandler;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.Entity.InfoClass;
using TELVENEX.PLP.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Common;
using TELVENEX.Entity;
using TELVENEX.Common.Web.Extend;
using System.Web.Security;
using TELVENEX.Common.Web.Attribute.AuthorityAttribute;

namespace TELVENEX.PLP.Web.Controllers
{
    public class LoginController : TELVENEX.Common.Web.Controllers.QController
    {
        /// <summary>
        /// Login
        /// </summary>
        /// <returns></returns>
        public ActionResult Login()
        {
            // No model or request values are used, so the view renders from its own markup alone.
            return View();
        }

    }
}
