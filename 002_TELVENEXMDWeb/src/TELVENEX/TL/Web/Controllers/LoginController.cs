/*
 * Serves the login screen, where Login returns the view with no model or data.
 */
using System.Web.Mvc;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.Entity.Security;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Extend;
using QMFrameWork.Data.Criteria;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Log;

namespace TELVENEX.TL.Web.Controllers
{
    /// <summary>
    /// 用户登录的控制器
    /// </summary>
    /// <remarks>
    /// 界面验证用户名和密码的正确性
    /// </remarks>
    public class LoginController : QController
    {

        /// <summary>
        /// 加载登陆界面
        /// </summary>
        /// <returns>登陆界面</returns>
        public ActionResult Login()
        {
            // View() without a name renders the view that matches the action name, Login.
            return View();
        }

    }
}
