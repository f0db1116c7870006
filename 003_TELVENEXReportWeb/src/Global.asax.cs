/*
 * Starts and stops the report web application. Application_Start configures logging first. It then
 * copies paths and settings into static members of this class and of helper classes: the
 * controller base, file tool, Excel helper, print controller and menu helper. It configures the
 * data factory and the service agent and registers routes last. Any failure in the startup block
 * is logged when a log helper exists and is rethrown, so routes are not registered after a failed
 * start. Application_End stops the data factory.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using QMFrameWork.Data;
using TELVENEX.Common.Utility;
using System.Configuration;
using TELVENEX.ServicesAgent;
using QMFrameWork.Log;
using System.Security.Principal;
using QMFrameWork.WebUI.Util;
using System.IO;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Common.ExcelOperation;
using QMFrameWork.Common.Util;
using QMFrameWork.Common.MLanguage;
using QMFrameWork.WebUI.Menu;
using QMFrameWork.Data.Project.Configure;

namespace TELVENEX.Report.Web
{
    // 注意: 有关启用 IIS6 或 IIS7 经典模式的说明，
    // 请访问 http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            // Logging is configured before the try block so the catch below can record startup
            // errors.
            LogManager.Configure("log4net");
            #region 页面启动配置
            try
            {

                #region 页面配置文件
                //当前访问虚拟目录
                ManageCenterRoot = ConfigurationManager.AppSettings["ManageCenterRoot"].ToString();

                // A missing ManageCenterRoot key would already have thrown here, because the
                // AppSettings indexer returns null and ToString is called on it.
                QController.ManageCenterRoot = ManageCenterRoot;

                //当前物理目录
                PhysicsRootPath = Server.MapPath(System.Web.HttpRuntime.AppDomainAppVirtualPath);
                QController.PhysicsRootPath = PhysicsRootPath;

                // The temp folder is combined with the physical path, with or without a trailing separator.
                TempPath = Path.Combine(PhysicsRootPath, "Temp") + "\\";
                // The folder is created only when absent, so a restart reuses an existing Temp
                // folder with its files.
                if (!Directory.Exists(Path.Combine(PhysicsRootPath, "Temp")))
                {
                    //创建文件夹
                    Directory.CreateDirectory(Path.Combine(PhysicsRootPath, "Temp"));
                }

                IEFileTool.TempPath = TempPath;

                IEExcelHelper.FilePath = Server.MapPath("~/App_Data/Excel/");
                PrintController.TemplatePath = Server.MapPath("~/App_Data/Print/");

                LanguageHelper.Config();

                //初始化数据库配置
                DataFactory.Configure(true);

                //页面尺寸
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["PageSize"])) PageSize = int.Parse(ConfigurationManager.AppSettings["PageSize"]);
                else PageSize = 15;

                // PageSize, set just above, is the configured value when the key is non-empty and
                // 15 otherwise; a non-numeric value makes int.Parse throw and ends startup through
                // the catch.
                ModelDictionaryHandler.Configure();

                MenuHelper.MenuFilePath = Server.MapPath("~/App_Data/Menu.xml");
                #endregion
                ServiceAgent.Init();
                LogManager.LogHelper.Info(new LogInfo() { ClientIP = "localhost", UserName = "admin", Info = "应用启动" });
            }
            catch (Exception ex)
            {
                // The null check lets the catch run even without a log helper; the exception is
                // rethrown either way, so the application does not start.
                if (LogManager.LogHelper != null) { LogManager.LogHelper.Error(new LogInfo() { ClientIP = "localhost", UserName = "admin", Info = "应用启动", ErrorInfo = ex }); }
                throw ex;
            }
            #endregion
            // Reached only when the whole startup block succeeded.
            RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// 应用程序停止
        /// </summary>
        protected void Application_End()
        {
            // Counterpart of the DataFactory.Configure call made at start.
            DataFactory.Stop();
        }
        #region 属性
        /// <summary>
        /// 当前访问虚拟目录
        /// </summary>
        public static string ManageCenterRoot { get; set; }

        /// <summary>
        /// 页面尺寸
        /// </summary>
        public static int PageSize { get; set; }

        /// <summary>
        /// 当前访问物理目录
        /// </summary>
        public static string PhysicsRootPath { get; set; }

        /// <summary>
        /// 当前访问临时目录
        /// </summary>
        public static string TempPath { get; set; }
        #endregion

        #region 路由设置
        /// <summary>
        /// RegisterRoutes 路由设置
        /// </summary>
        /// <param name="routes"></param>
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handler resources bypass MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // With these defaults, "/" maps to Examples/SingleTableList, and
            // "/ReportKanbanTimeliness/GetList" maps to that controller's GetList with no id.
            routes.MapRoute(
                "Default", // 路由名称
                "{controller}/{action}/{id}", // 带有参数的 URL
                new { controller = "Examples", action = "SingleTableList", id = UrlParameter.Optional } // 参数默认值
            );
        }
        #endregion
    }

}
