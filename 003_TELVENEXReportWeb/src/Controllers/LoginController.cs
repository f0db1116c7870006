/*
 * Serves the login page: the only action renders its default view with no model.
 */
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc;
using TELVENEX.Common.Web.Models;
using System.Web;

namespace TELVENEX.Report.Web.Controllers
{
    public class LoginController : QController
    {  
        public ActionResult Login ()
        { 
            return View();
        }

    }
}
