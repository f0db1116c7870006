/*
 * Starts the web application. Application_Start configures logging, then reads appSettings and
 * resolves physical paths. It copies these into static settings on QController, IEFileTool,
 * IEExcelHelper, PrintController and MenuHelper, and configures language, data access, the model
 * dictionary and the service agent. Logging is set up before the try block, so a startup failure
 * can still be logged before the exception is rethrown. The rethrow also skips route registration.
 * Application_End shuts the data layer down.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using QMFrameWork.Common.Exceptions;
using QMFrameWork.Common.ExcelOperation;
using QMFrameWork.Common.MLanguage;
using QMFrameWork.Data;
using QMFrameWork.Log;
using QMFrameWork.WebUI.Menu;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.BLL.Mi;
using TELVENEX.ServicesAgent;
using TELVENEX.MD.BLL.Dict;

namespace TELVENEX.MD.Web
{
    public class MvcApplication : System.Web.HttpApplication
    {
        /// <summary>
        /// Set in Application_Start from the ManageCenterRoot app setting and copied into
        /// QController.ManageCenterRoot.
        /// </summary>
        static string _ManageCenterRoot;

        public static string ManageCenterRoot
        {
            get { return MvcApplication._ManageCenterRoot; }
            set { MvcApplication._ManageCenterRoot = value; }
        }

        /// <summary>
        /// Taken from the PageSize app setting, falling back to 15 when the setting is missing or
        /// empty.
        /// </summary>
        static int _pageSize;
        public static int PageSize
        {
            get { return MvcApplication._pageSize; }
            set { MvcApplication._pageSize = value; }
        }


        static string _physicsRootPath;

        public static string PhysicsRootPath
        {
            get { return MvcApplication._physicsRootPath; }
            set { MvcApplication._physicsRootPath = value; }
        }

        /// <summary>
        /// As set at startup it ends with a backslash, so a file name can be appended directly.
        /// </summary>
        static string _tempPath;

        public static string TempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps requests for .axd handlers out of MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // An empty path resolves to the Examples controller's SingleTableList action. Paths
            // such as /Dict/GetFixedComboxSource map through this same pattern. The namespace
            // array makes controller lookup search TELVENEX.MD.Web.Controllers first.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Examples", action = "SingleTableList", id = UrlParameter.Optional }, // Parameter defaults
                new string[] { "TELVENEX.MD.Web.Controllers" }
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            LogManager.Configure("log4net");
            try
            {
                // If the setting is absent, the indexer returns null and ToString throws, which
                // sends startup into the catch block.
                ManageCenterRoot = ConfigurationManager.AppSettings["ManageCenterRoot"].ToString();
                QController.ManageCenterRoot = ManageCenterRoot;
                // Maps the application's virtual root to its physical folder. The temp path below
                // is built from this value, so it must be set first.
                PhysicsRootPath = Server.MapPath(HttpRuntime.AppDomainAppVirtualPath);
                QController.PhysicsRootPath = PhysicsRootPath;
                // For a physical root of D:\App this yields D:\App\Temp\ with its trailing
                // separator. The folder is created just below if it does not exist.
                TempPath = Path.Combine(PhysicsRootPath, "Temp") + @"\";
                if (!Directory.Exists(Path.Combine(PhysicsRootPath, "Temp")))
                {
                    Directory.CreateDirectory(Path.Combine(PhysicsRootPath, "Temp"));
                }
                IEFileTool.TempPath = TempPath;
                IEExcelHelper.FilePath = Server.MapPath("~/App_Data/Excel/");
                PrintController.TemplatePath = Server.MapPath("~/App_Data/Print/");
                LanguageHelper.Config();
                DataFactory.Configure(true);
                // A value of 20 sets PageSize to 20. A non-numeric value makes int.Parse throw a
                // FormatException, which aborts startup through the catch block.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["PageSize"]))
                    PageSize = int.Parse(ConfigurationManager.AppSettings["PageSize"]);
                else
                    PageSize = 15;
                QMFrameWork.Common.Util.ModelDictionaryHandler.Configure();
                MenuHelper.MenuFilePath = Server.MapPath("~/App_Data/Menu.xml");

                ServiceAgent.Init();
                LogManager.LogHelper.Info(new LogInfo() { ClientIP = "localhost", UserName = "admin", Info = "应用启动" });
            }
            catch (Exception e)
            {
                // The null check keeps a missing logger from replacing the original startup
                // exception with a NullReferenceException.
                if (LogManager.LogHelper != null)
                {
                    LogManager.LogHelper.Error(new LogInfo() { ClientIP = "localhost", UserName = "admin", Info = "应用启动", ErrorInfo = e });
                }
                // Rethrowing stops the application from running half-configured and skips
                // RegisterRoutes below.
                throw e;
            }
            RegisterRoutes(RouteTable.Routes);
        }
        protected void Application_End()
        {
            // Releases the data layer that DataFactory.Configure set up during Application_Start.
            DataFactory.Stop();
        }
    }
}
