/*
 * Builds a per-user stock-request report and its Excel export. RepPicStockRequestList reads the
 * posted warehouse and date range, asks the report service for summed items, and sorts them by
 * AMOUNT, largest first. It then turns them into a grid list plus a JSON array of chart points,
 * coloured by GetColor from a 17-entry palette. If the filter is incomplete, the view gets an
 * empty list and a default range covering the last month. ExportExcel copies the bound model into
 * a RepPicStockRequest condition and returns the export query's DataTable as an .xls download.
 */
using TELVENEX.Common.Web.Attributes;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;

using TELVENEX.Report.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Util;
using TELVENEX.Report.Web.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Data.Attributes;
namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 功能描述:RepPicStockRequest控制器  
    /// 创建日期:2016-10-07 16:15:23
    /// </summary>    
    public class RepPicStockRequestController : QController
    {

        //按照要货数量排序
        static Func<RepPicStockRequestItem, int> orderByComparison = t => t.AMOUNT;

        public ActionResult RepPicStockRequestList()
        {
            RepPicStockRequestModel model = new RepPicStockRequestModel();

            // Values come only from the posted form; a request without these fields leaves them
            // null, which sends it to the default branch below.
            var CORPID = Request.Form["CORPID"];
            var CREATEDATEBEGIN = Request.Form["CREATEDATEBEGIN"];
            var CREATEDATEEND = Request.Form["CREATEDATEEND"];
            var CORPCODE = Request.Form["CORPCODE"];

            // Records starts as an empty list, so the default branch still hands the view a
            // non-null collection.
            List<RepPicStockRequestItem> list = new List<RepPicStockRequestItem>();
            model.Records = list;
            // The query runs when the warehouse and both date bounds were posted.
            if (!string.IsNullOrEmpty(CORPID) && !string.IsNullOrEmpty(CREATEDATEBEGIN) && !string.IsNullOrEmpty(CREATEDATEEND))
            {
                RepPicStockRequest request = new RepPicStockRequest();
                request.CORPID = CORPID;
                request.CREATEDATEBEGIN = CREATEDATEBEGIN;
                request.CREATEDATEEND = CREATEDATEEND;
                ServiceAgent _agent = GetServiceAgent();
                list = _agent.InvokeServiceFunction<List<RepPicStockRequestItem>>(ReportService.SELECT_REPPICSTOCKREQUESTSUM.ToString(), request);
                // OrderByDescending is stable, so items with equal AMOUNT keep the order the
                // service returned them in.
                list = list.OrderByDescending(orderByComparison).ToList();
                // One anonymous object per sorted item, with name, y and color keys, serialized
                // below into model.INFO for the chart.
                object[] chartPoints = new object[list.Count];
                for (var i = 0; i < list.Count; i++)
                {
                    // Colour follows the sorted position, not the user: i = 18 gives 18 % 17 = 1,
                    // the second palette entry, so colours repeat after 17 bars.
                    chartPoints.SetValue(new { name = list[i].USERNAME, y = list[i].AMOUNT,color=GetColor(i%17) }, i);
                }
                model.INFO = JsonConvertHelper.GetSerializes(chartPoints);
                model.Records = list;
                model.CORPID = request.CORPID;
                model.CREATEDATEBEGIN = request.CREATEDATEBEGIN;
                model.CREATEDATEEND = request.CREATEDATEEND;
                // CORPCODE is echoed back to the view from the form but is not part of the service
                // request.
                model.CORPCODE = CORPCODE;
            }
            else
            {
                model.CORPID = "";
                // The default range runs from one month back to today, both formatted with the
                // server culture's short date pattern.
                model.CREATEDATEBEGIN = DateTime.Now.AddMonths(-1).ToShortDateString();
                model.CREATEDATEEND = DateTime.Now.ToShortDateString();
            }
            return View(model);
        }
        /// <summary>
        /// Maps a non-negative index onto the 17-colour palette by remainder, e.g. a = 20 gives 20
        /// % 17 = 3, "#FCD202".
        /// </summary>
        private  string GetColor(int a)
        {
            string[] colors = new string[] { "#FF0F00", "#FF6600", "#FF9E01", "#FCD202", "#F8FF01", "#B0DE09", "#04D215","#0D8ECF", "#0D52D1", "#2A0CD0", "#8A0CCF", "#CD0D74", "#754DEB", "#DDDDDD", "#999999", "#333333", "#000000" };
            int i = a % 17;
            return colors[i];
        }
        public ActionResult ExportExcel()
        {
            RepPicStockRequestModel model = null;
            RepPicStockRequest condition = null;
            DataTable dt = null;
           ServiceAgent _agent = GetServiceAgent();
            try
            {
                model = GetModel<RepPicStockRequestModel>();
                // The export filter is built from the bound model rather than from the form fields
                // read by the list action.
                condition = CopyToModel<RepPicStockRequest, RepPicStockRequestModel>(model);
                dt = _agent.InvokeServiceFunction<DataTable> (ReportService.SELECT_REPPICSTOCKREQUESTSUMEXPORT.ToString(), condition);
                IEFileTool fTool = new IEFileTool();
                // The download name appends the current date as yyyy-MM-dd before the .xls
                // extension.
                return fTool.GetExcelFileResult("PicStockRequest", "人员工作负荷要货统计" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls",dt);
            }
            catch (Exception ex)
            {
                // A failure in binding, the service call or building the file is passed on to the
                // caller.
                throw ex;
            }         
        }     
    }
}
