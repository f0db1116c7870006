/*
 * Sets up the ASP.NET MVC application when it starts and shuts down its data layer when it ends.
 * Startup first configures logging, then reads settings and resolves physical paths, and hands
 * them to static fields on other components before configuring languages, data access, the model
 * dictionary, the menu file and the service agent. The static properties hold these values for the
 * whole application. Any failure in that sequence is logged and rethrown, so routes are registered
 * only when every step has succeeded.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TELVENEX.PLP.Web
{
    public class MvcApplication : System.Web.HttpApplication
    {
        /// <summary>
        /// 管理中心路径
        /// </summary>
        public static String ManageCenterRoot { get; set; }

        /// <summary>
        /// 页行数
        /// </summary>
        public static int PageSize { get; set; }

        /// <summary>
        /// 应用程序物理根路径
        /// </summary>
        public static string PhysicsRootPath { get; set; }

        /// <summary>
        /// 临时文件存放目录
        /// </summary>
        public static string TempPath { get; set; }

        /// <summary>
        /// Requests for .axd handlers are excluded so they never reach a controller. Parts left out
        /// of a URL fall back to the defaults: "/" goes to Examples/SingleTableList, and
        /// "/Orders/Edit/5" gives controller Orders, action Edit and id "5".
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default", // 路由名称
                "{controller}/{action}/{id}", // 带有参数的 URL
                new { controller = "Examples", action = "SingleTableList", id = UrlParameter.Optional } // 参数默认值
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            // Logging is configured before the try block so that the catch block can log any later
            // startup error.
            QMFrameWork.Log.LogManager.Configure("log4net");
            try
            {
                // A missing key makes the indexer return null, so ToString throws and the catch
                // block aborts startup.
                ManageCenterRoot = System.Configuration.ConfigurationManager.AppSettings["ManageCenterRoot"].ToString();
                TELVENEX.Common.Web.Controllers.QController.ManageCenterRoot = ManageCenterRoot;
                // Maps the application's virtual root to its folder on disk, and the temp path
                // below is built from that folder.
                PhysicsRootPath = Server.MapPath(System.Web.HttpRuntime.AppDomainAppVirtualPath);
                //临时文件存放目录
                TempPath = System.IO.Path.Combine(PhysicsRootPath, "Temp") + "\\";
                // The temp folder is created when missing so that code given TempPath can write
                // into it at once; the trailing backslash above lets callers append a file name
                // directly.
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(PhysicsRootPath, "Temp")))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.Combine(PhysicsRootPath, "Temp"));
                }
                QMFrameWork.WebUI.Util.IEFileTool.TempPath = TempPath;

                QMFrameWork.Common.ExcelOperation.IEExcelHelper.FilePath = Server.MapPath("~/App_Data/Excel/");
                TELVENEX.Common.Web.Controllers.PrintController.TemplatePath = Server.MapPath("~/App_Data/Print/");


                #region 加载语言包
                QMFrameWork.Common.MLanguage.LanguageHelper.Config();
                #endregion 加载语言包
                QMFrameWork.Data.DataFactory.Configure(true);

                // An empty or missing PageSize setting falls back to 15 rows; a non-numeric value
                // makes int.Parse throw, which aborts startup through the catch block.
                if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["PageSize"])) PageSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["PageSize"]); else PageSize = 15;
                QMFrameWork.Common.Util.ModelDictionaryHandler.Configure();
                QMFrameWork.WebUI.Menu.MenuHelper.MenuFilePath = Server.MapPath("~/App_Data/Menu.xml");
                #region MVC.WCF服务初始化
                TELVENEX.ServicesAgent.ServiceAgent.Init();
                #endregion
                //启动应用,写日志
                QMFrameWork.Log.LogManager.LogHelper.Info(new QMFrameWork.Log.LogInfo()
                {
                    ClientIP = "localhost",
                    UserName = "admin",
                    Info = "应用启动"
                });
            }
            catch (Exception ex)
            {
                // Checks that the logger exists before writing the error, because this block can
                // also be reached when logging itself failed to initialise.
                if (QMFrameWork.Log.LogManager.LogHelper != null)
                {
                    QMFrameWork.Log.LogManager.LogHelper.Error(new QMFrameWork.Log.LogInfo()
                    {
                        ClientIP = "localhost",
                        UserName = "admin",
                        Info = "应用启动",
                        ErrorInfo = ex
                    });
                }
                // Rethrowing makes startup fail, so the route registration after the try block is
                // never reached.
                throw ex;
            }
            RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// Stops the data factory that Application_Start configured.
        /// </summary>
        protected void Application_End()
        {
            //应用结束 
            QMFrameWork.Data.DataFactory.Stop();
        }
    }
}
