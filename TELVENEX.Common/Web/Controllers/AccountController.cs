using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Models;

namespace TELVENEX.Common.Web.Controllers
{
    /// <summary>
    /// Stand-in for the sign-in of the management center (ManageCenterRoot), which is outside these
    /// apps: the Login page posts a user name, which is kept for the visit. No password is checked.
    /// </summary>
    public class AccountController : QController
    {
        private const string LoginKey = "LoginInfo";

        [HttpPost]
        public ActionResult Login(string userName)
        {
            if (string.IsNullOrEmpty(userName)) return RedirectToAction("Login", "Login");
            Session[LoginKey] = new LoginInfo() { UserName = userName };
            return Redirect("~/");
        }

        public ActionResult Logout()
        {
            Session.Remove(LoginKey);
            return RedirectToAction("Login", "Login");
        }

        /// <summary>The signed-in user of this visit; a blank user name when nobody signed in.</summary>
        public static LoginInfo GetLoginInfo()
        {
            System.Web.HttpContext context = System.Web.HttpContext.Current;
            LoginInfo info = context == null || context.Session == null ? null : context.Session[LoginKey] as LoginInfo;
            return info ?? new LoginInfo() { UserName = "" };
        }
    }
}
