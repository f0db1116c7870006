/*
 * Shared print helper that page controllers can create with new, as AutoPrint does.
 * GetPrintTemplate cuts a named section out of an HTML template file, and BingInfoToTemplate fills
 * "@Name" placeholders from an object. PrintHtml fills page defaults on a PrintInfoModel and
 * renders the PublicPrint view inside PrintMaster. DealException logs an error and renders a
 * message through MsgOutput. Template files are found through the static TemplatePath, which every
 * instance shares and which must be set before any template is read.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace TELVENEX.Common.Web.Controllers
{
    public class PrintController : Controller
    {
        /// <summary>
        /// Static, so one path serves the whole application. It is joined to the file name by plain
        /// concatenation, so it needs its trailing separator; for example, "Templates/" plus
        /// "StorageBinPrintDZ" gives "Templates/StorageBinPrintDZ.html".
        /// </summary>
        private static string _templatePath;
        public static string TemplatePath
        {
            get
            {
                return _templatePath;
            }
            set
            {
                _templatePath = value;
            }
        }

        public ActionResult PrintHtml(PrintInfoModel model)
        {
            try
            {
                #region 页面样式格式化

                if (!string.IsNullOrEmpty(model.PageWidth) && !string.IsNullOrEmpty(model.PageWidth))
                {

                }
                else
                {
                    // With no page width, a named page gets width and height "0"; with no name
                    // either, A4 at 2100 by 2970 is set.
                    if (!string.IsNullOrEmpty(model.PageName))
                    {
                        model.PageWidth = "0";
                        model.PageHeight = "0";
                    }
                    else
                    {
                        model.PageName = "A4";
                        model.PageWidth = "2100";
                        model.PageHeight = "2970";
                    }
                }

                if (string.IsNullOrEmpty(model.TaskName)) model.TaskName = "";

                // Empty margins become "0", so later steps never see an empty margin value.
                model.Top = string.IsNullOrEmpty(model.Top) ? "0" : model.Top;
                model.Left = string.IsNullOrEmpty(model.Left) ? "0" : model.Left;
                model.Right = string.IsNullOrEmpty(model.Right) ? "0" : model.Right;
                model.Bottom = string.IsNullOrEmpty(model.Bottom) ? "0" : model.Bottom;
                #endregion

                // Runs after the defaults above, so it reads the filled-in size, task name and
                // margins.
                model.BuildPrint();

                return new System.Web.Mvc.ViewResult() { ViewName = "PublicPrint", MasterName = "PrintMaster", ViewData = new ViewDataDictionary<PrintInfoModel>(model) };
            }
            catch (Exception ex)
            {
                // Any error while formatting or in BuildPrint is shown as a message page instead
                // of propagating.
                return DealException(ex);
            }
        }

        public ActionResult DealException(Exception ex)
        {
            // Logged with the current login's user name and an empty ClientIP.
            QMFrameWork.Log.LogManager.LogHelper.Error(new QMFrameWork.Log.LogInfo()
            {
                ClientIP = "",
                UserName = AccountController.GetLoginInfo().UserName,
                Info = "打印",
                ErrorInfo = ex
            });
            string strEx = "";
            // Any message containing "data" anywhere gets the generic print-data text; AutoPrint
            // relies on this by prefixing its errors with "data - ".
            if (ex.Message.IndexOf("data") >= 0)
            {
                strEx = "获取打印数据时出现异常。";
            }
            else
            {
                strEx = ex.Message;
            }

            return new System.Web.Mvc.ViewResult() { ViewName = "MsgOutput", MasterName = "Site", ViewData = new ViewDataDictionary<string>(strEx) };
        }

        /// <summary>
        /// 将自定义实体的属性值赋值到指定的模板的内容
        /// </summary>
        /// <typeparam name="T">自定义实体</typeparam>
        /// <param name="templateHtml">模板内容</param>
        /// <param name="info">自定义实体对象</param>
        /// <returns></returns>
        public string BingInfoToTemplate<T>(string templateHtml, T info) where T : new()
        {
            // Replaces "@PropertyName" with the value's ToString(), and null with an empty string.
            // Placeholders are matched by plain substring, longest property name first. Values are
            // not encoded here.
            Type ot = null;
            try
            {
                ot = typeof(T);
                // Longer names first, so that "@BINNOCODE" is not taken for "@BINNO" followed by "CODE".
                PropertyInfo[] properties = ot.GetProperties().OrderByDescending(p => p.Name.Length).ToArray();
                foreach (PropertyInfo propertyInfo in properties)
                {
                    string name = propertyInfo.Name;
                    // Every public property of T is read, so a getter that throws ends the binding
                    // and the exception is rethrown.
                    var value = propertyInfo.GetValue(info, null);
                    if (value != null)
                    {
                        templateHtml = templateHtml.Replace("@" + name, value.ToString());
                    }
                    else
                    {
                        templateHtml = templateHtml.Replace("@" + name, "");
                    }
                }
                return templateHtml;
            }
            catch (Exception tx)
            {
                throw tx;
            }
        }

        public string GetPrintTemplate(string templateName, string sectionName)
        {
            StringBuilder html = new StringBuilder();
            // The whole file is read again on every call; AutoPrint calls this once per label and
            // again for each page's title and foot.
            string htmlFileAbusePath = TemplatePath + templateName + ".html";
            bool bstart = false, bend = false;
            try
            {
                FileInfo fi = new FileInfo(htmlFileAbusePath);
                List<string> allText = new List<string>();
                using (StreamReader sr = fi.OpenText())
                {
                    String line = sr.ReadLine();
                    while (line != null)
                    {
                        allText.Add(line);
                        line = sr.ReadLine();
                    }
                }
                // Marker lines are matched after Trim and are left out of the result. Only the
                // lines between the first start marker and the following end marker are kept; for
                // example, sectionName "css" returns the lines between <!--start_css--> and
                // <!--end_css-->, each ending with a newline.
                foreach (string s in allText)
                {
                    if (s.Trim() == "<!--start_" + sectionName + "-->")
                    {
                        bstart = true;
                        continue;
                    }
                    if (s.Trim() == "<!--end_" + sectionName + "-->")
                    {
                        bend = true;
                        break;
                    }
                    if (bstart)
                    {
                        html.AppendLine(s);
                    }
                }
            }
            catch (Exception)
            {
                // Any read failure, a missing file included, reaches callers as this fixed text
                // instead of the file error.
                throw new Exception("获取打印模板出现异常。");
            }
            // A missing start or end marker, an end marker before the start, or an empty section
            // all throw; for example, start and end markers on adjacent lines yield no text and
            // throw.
            if (html.ToString() == "" || !bstart || !bend)
            {
                throw new Exception("未成功获取打印模板！");
            }
            return html.ToString();
        }
    }
}
