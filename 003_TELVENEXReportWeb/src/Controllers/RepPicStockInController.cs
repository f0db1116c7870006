/*
 * Builds a ranked chart of per-user amounts for a warehouse and date range, and exports related
 * data to Excel, both through the report service agent. RepPicStockInList reads the warehouse ID,
 * code and two dates from the posted form. When the ID and both dates are present it fetches
 * items, sorts them by AMOUNT descending and serializes label/value/color entries into the model's
 * INFO string; otherwise it only fills in default dates. GetColor picks each entry's color by rank
 * from a fixed 17-color palette. ExportExcel binds its own model from the request, calls a
 * separate service function that returns a DataTable, and sends it back as an .xls file.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.Common;
using QMFrameWork.WebUI.Mvc;
using QMFrameWork.WebUI.UI;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.DataBinding;
using QMFrameWork.WebUI.UI.Tree;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.UI.BackstageManagement;

using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Web.Models;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;


namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 人员工作负荷统计图形显示的控制器类
    /// </summary>
    public class RepPicStockInController : QController
    {
        /// <summary>
        /// 人员工作负荷统计查询列表
        /// </summary>
        /// <returns>ActionResult</returns>
        public ActionResult RepPicStockInList()
        {
            // Records starts as an empty list so the view gets a non-null list even when no query
            // runs.
            RepPicStockInModel model = new RepPicStockInModel();
            string corpid = Request.Form["CORPID"];
            string createDateBegin = Request.Form["CREATEDATEBEGIN"];
            string createDateEnd = Request.Form["CREATEDATEEND"];
            // CORPCODE is not part of the query condition; it is only copied back into the model
            // after a successful query.
            string CORPCODE = Request.Form["CORPCODE"];
            List<RepPicStockInItem> Records = new List<RepPicStockInItem>();
            model.Records = Records;
            // The query only runs when a warehouse ID and both dates were posted. Otherwise the page
            // opens with defaults and no data.
            if (!string.IsNullOrEmpty(corpid)
                && !string.IsNullOrEmpty(createDateBegin) && !string.IsNullOrEmpty(createDateEnd))
            {
                RepPicStockIn repstockin = new RepPicStockIn();
                repstockin.CORPID = corpid;
                repstockin.CREATEDATEBEGIN = createDateBegin;
                repstockin.CREATEDATEEND = createDateEnd;
                ServiceAgent agent = GetServiceAgent();
                // The service receives an entity holding only the warehouse ID and the two date
                // strings, passed on exactly as posted without parsing.
                Records = agent.InvokeServiceFunction<List<RepPicStockInItem>>(ReportService.queryRepPicStockInList_000.ToString(), new object[] { repstockin });
                // Sorting before building the chart entries makes the index i below the rank, so
                // the largest AMOUNT always gets the first palette color.
                Records = Records.OrderByDescending(o => o.AMOUNT).ToList();
                object[] arrs = new object[Records.Count];
                for (int i = 0; i < Records.Count; i++)
                {
                    // Each entry uses USERNAME as label and AMOUNT as value. Colors repeat every
                    // 17 ranks, e.g. rank 0 and rank 17 both get "#FF0F00"; GetColor applies the
                    // same modulo again, which leaves the index unchanged.
                    arrs.SetValue(new { label = Records[i].USERNAME, value = Records[i].AMOUNT, color = GetColor(i % 17) }, i);
                }
                model.INFO = JsonConvertHelper.GetSerializes(arrs);
                model.Records = Records;
                model.CORPID = corpid;
                model.CREATEDATEBEGIN = createDateBegin;
                model.CREATEDATEEND = createDateEnd;
                model.CORPCODE = CORPCODE;
            }
            else
            {
                model.CORPID = "";
                // The default range runs from one month ago to today, formatted with the current
                // culture's short date pattern; INFO stays unset, so no chart data is sent.
                model.CREATEDATEBEGIN = DateTime.Now.AddMonths(-1).ToShortDateString();
                model.CREATEDATEEND = DateTime.Now.ToShortDateString();

            }
            return View(model);
        }
        
        private string GetColor(int a)
        {
            string[] strs = { "#FF0F00", "#FF6600", "#FF9E01", "#FCD202", "#F8FF01", "#B0DE09", "#04D215", "#0D8ECF", "#0D52D1", "#2A0CD0", "#8A0CCF", "#CD0D74", "#754DEB", "#DDDDDD", "#999999", "#333333", "#000000" };

            // For any non-negative a the index falls in 0..16, matching the 17 palette entries.
            int i = a % 17;
            return strs[i];
        }
        /// <summary>
        /// Returns the characters of original in reverse order, e.g. "abc" becomes "cba"; a null
        /// argument throws at ToCharArray.
        /// </summary>
        private string Reverse1(string original)
        {
            char[] chars = original.ToCharArray();

            Array.Reverse(chars);

            return new string(chars);
        }
        public ActionResult ExportExcel()
        {
            RepPicStockInModel model = null;
            RepPicStockIn Entity = null;
            DataTable dt = null;
            ServiceAgent ServiceAgentObj = GetServiceAgent();
            try
            {
                // Unlike the list action, the filters here come from model binding through
                // GetModel and are copied into the service entity by CopyToModel, rather than read
                // from Request.Form by key.
                model = this.GetModel<RepPicStockInModel>();
                Entity = this.CopyToModel<RepPicStockIn, RepPicStockInModel>(model);
                dt = ServiceAgentObj.InvokeServiceFunction<DataTable>(ReportService.queryRepPicStockInList_001.ToString(), new object[] { Entity });
                IEFileTool ieTool = new IEFileTool();
                // The file name appends today's date in yyyy-MM-dd form to the fixed title, and
                // "PicStockIn" is passed to the export helper together with the table.
                return ieTool.GetExcelFileResult("PicStockIn", "人员工作负荷统计" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch (Exception ex)
            { throw ex; }
        }
    }
}
