/*
 * Serves a stock-out report page and its Excel export, both filled from a report service that is
 * reached through the service agent. RepPicStockOutList reads the corp id and the date range from
 * the posted form. When all three are present, it queries the service, sorts the rows by AMOUNT
 * from largest to smallest, turns them into coloured chart points serialized into the model, and
 * echoes the filters back. Otherwise it returns an empty list with a default range of one month.
 * ExportExcel binds the posted model, fetches a DataTable from a separate service function and
 * returns it as an .xls file.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Data;

namespace TELVENEX.Report.Web.Controllers
{
    public class RepPicStockOutController : QController
    {
        public ActionResult RepPicStockOutList()
        {
            RepPicStockOutModel model = new RepPicStockOutModel();

            string strCORPID = Request.Form["CORPID"];
            string strDateS = Request.Form["CREATEDATEBEGIN"];
            string strDateE = Request.Form["CREATEDATEEND"];
            string strCORPCODE = Request.Form["CORPCODE"];
            // Records starts as an empty list, so the view gets a list even when no query runs.
            List<RepPicStockOutItem> list = new List<RepPicStockOutItem>();
            model.Records = list;

            // CORPCODE is not part of this check; it is only echoed back to the view.
            if ((!string.IsNullOrEmpty(strCORPID)) && (!string.IsNullOrEmpty(strDateS)) && (!string.IsNullOrEmpty(strDateE)))
            {
                RepPicStockOut picRepStockOut = new RepPicStockOut();
                picRepStockOut.CORPID = strCORPID;
                picRepStockOut.CREATEDATEBEGIN = strDateS;
                picRepStockOut.CREATEDATEEND = strDateE;
                ServiceAgent sa = GetServiceAgent();
                list = sa.InvokeServiceFunction<List<RepPicStockOutItem>>(ServicesAgent.ReportService.RepPicStockOutList.ToString(), new object[] { picRepStockOut });
                // Sorting before the chart points are built gives the row with the largest AMOUNT
                // palette index 0, the next row index 1, and so on.
                list = list.OrderByDescending(o => o.AMOUNT).ToList();

                // An empty result gives a zero-length array, so INFO still gets a value.
                var chartPoints = new object[list.Count];

                for (int i = 0; i < list.Count; i++)
                {

                    // Colours repeat every 17 rows: row 17 gets index 0 again and row 18 gets
                    // index 1.
                    chartPoints.SetValue(new
                    {
                        name = list[i].USERNAME,
                        value = list[i].AMOUNT,
                        color = GetColor(i % 17),
                    }, i);
                }

                // The chart data reaches the view as serialized text in INFO, next to the same
                // rows in Records.
                model.INFO = JsonConvertHelper.GetSerializes(chartPoints);

                model.Records = list;

                model.CORPID = strCORPID;
                model.CREATEDATEBEGIN =strDateS;
                model.CREATEDATEEND =  strDateE;
                model.CORPCODE = strCORPCODE;
            }
            else
            {
                model.CORPID = "";
                // The default range runs from one month before now to now, both formatted with the
                // current culture's short date pattern.
                model.CREATEDATEBEGIN = DateTime.Now.AddMonths(-1).ToShortDateString();
                model.CREATEDATEEND = DateTime.Now.ToShortDateString();
            }

            return View(model);
        }




        private string GetColor(int a)
        {
            string[] ColorArray = new string[17]
                {"#FF0F00",
                "#FF6600",
                "#FF9E01",
                "#FCD202",
                "#F8FF01",
                "#B0DE09",
                "#04D215",
                "#0D8ECF",
                "#0D52D1",
                "#2A0CD0",
                "#8A0CCF",
                "#CD0D74",
                "#754DEB",
                "#DDDDDD",
                "#999999",
                "#333333",
                "#000000"};

            // For any non-negative input the remainder falls in 0..16, matching the 17 entries
            // above.
            int i = a % 17;

            return ColorArray[i];
        }


        /// <summary>
        /// Returns the characters of original in reverse order, so "abc" becomes "cba".
        /// </summary>
        private string Reverse1(string original)
        {
            char[] chars = original.ToCharArray(); Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HandleException, HttpPost]
        public ActionResult ExportExcel()
        {
            // The export builds its query entity from the whole posted model, rather than reading
            // single form fields as the list action does.
            RepPicStockOutModel objStor = null; RepPicStockOut objStorEntity = null;
            DataTable dt = new DataTable();
            string selectKey = Request.Form["selectKey"];
            try
            {
                objStor = GetModel<RepPicStockOutModel>();
                objStorEntity = CopyToModel<RepPicStockOut, RepPicStockOutModel>(objStor);
                ServiceAgent serviceAgent = GetServiceAgent();
                // Calls GetRepPicStockOut, a different service function from the one the list
                // action uses, and returns the DataTable in the order it arrives, without the
                // AMOUNT sort.
                dt = serviceAgent.InvokeServiceFunction<DataTable>(TELVENEX.ServicesAgent.ReportService.GetRepPicStockOut.ToString(), new object[] { objStorEntity });
                IEFileTool tool = new IEFileTool();
                // The file name is a fixed title followed by today's date in yyyy-MM-dd form and
                // the .xls extension.
                return tool.GetExcelFileResult("PicStockOut", "人员工作负荷出库统计"+DateTime.Now.ToString("yyyy-MM-dd")+".xls", dt);
            }
            catch (Exception ex)
            {
                // Any failure in binding, in the service call or in building the file leaves the
                // action as an exception.
                throw ex;
            }
        }
    }
}
