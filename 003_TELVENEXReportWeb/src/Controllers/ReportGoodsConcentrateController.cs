/*
 * Drives the goods-concentration chart page and its Excel export. GoodsConcentrateList returns an
 * empty model until a search flag is posted. After that, it saves or restores the criteria and
 * fetches a list of ReportGoodsConcentrate rows from a business service. It turns each row into a
 * chart point colored by GetColor, then returns a new model holding that JSON plus the search
 * fields so the form shows them again. ExportExcel sends the posted criteria to a separate export
 * service and returns the resulting table as an .xls file.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Data;


namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    ///要货集中率控制器
    /// </summary>
    public class ReportGoodsConcentrateController : QController
    {        
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GoodsConcentrateList(bool? callBack)
        {
            List<GoodsConcentrateModel> list = new List<GoodsConcentrateModel>();
            GoodsConcentrateModel ctrmodel = new GoodsConcentrateModel();
            DataPage page = null;
            GoodsConcentrateModel model = null;
            ReportGoodsConcentrate mdInfo = null;

            try
            {
                model = GetModel<GoodsConcentrateModel>();

                // An empty or null BlnSearch marks a plain page load: the blank model is shown and
                // no service is called.
                if (string.IsNullOrEmpty(model.BlnSearch))
                    return View(ctrmodel);

                // A callback restores the saved search; any other request saves the posted search.
                if (callBack != null && callBack.Value)
                {
                    TryGetSelectBuffer<GoodsConcentrateModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<GoodsConcentrateModel>(model);
                }

                page = GetDataPage(model);


                mdInfo = CopyToModel<ReportGoodsConcentrate, GoodsConcentrateModel>(model);

                var sa = GetServiceAgent();
                List<ReportGoodsConcentrate> dataInfo = new List<ReportGoodsConcentrate>();
                // Only the converted criteria are sent, and the reply is a plain list used whole
                // for the chart rather than a paged grid result.
                dataInfo = sa.InvokeServiceFunction<List<ReportGoodsConcentrate>>("ReportGoodsConcentrateBLL_GetList", new object[] { mdInfo});

                Object[] objInfo = new Object[dataInfo.Count];
                for (int i = 0; i < dataInfo.Count; i++)
                {
                    // Each point carries StatisticalTimeZone as times and RequestNumber as rate;
                    // colors cycle through the 17-entry palette, so rows 0 and 17 both get the
                    // first color and row 18 gets the second.
                    objInfo.SetValue(new { times = dataInfo[i].StatisticalTimeZone, rate = dataInfo[i].RequestNumber, color = GetColor(i % 17) }, i);
                }
                // The points reach the view as one JSON string in Info.
                ctrmodel.Info = QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(objInfo);
                // ctrmodel is a new object, so only the fields copied here reach the view; any
                // other posted field is dropped.
                ctrmodel.REQUESTTIME = model.REQUESTTIME;
                ctrmodel.StatisticalTime = model.StatisticalTime;
                ctrmodel.WERKSID = model.WERKSID;
                ctrmodel.WERKSNO = model.WERKSNO;
                ctrmodel.MATERIALID = model.MATERIALID;
                ctrmodel.MATERIALNO = model.MATERIALNO;
                ctrmodel.CORPID = model.CORPID;
                ctrmodel.CORPCODE = model.CORPCODE;
                ctrmodel.BlnSearch = model.BlnSearch;
                return View(ctrmodel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取曲线图颜色
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetColor(int index)
        {
            string[] colorInfo = { "#FF0F00", "#FF6600", "#FF9E01", "#FCD202", "#F8FF01", "#B0DE09", "#04D215", "#0D8ECF", "#0D52D1", "#2A0CD0", "#8A0CCF", "#CD0D74", "#754DEB", "#DDDDDD", "#999999", "#333333", "#000000" };
            // The palette has exactly 17 entries, so any non-negative index maps into it, e.g. 20
            // gives 3 and the fourth color; a negative index gives a negative remainder and throws
            // IndexOutOfRangeException.
            int mod = index % 17;
            return colorInfo[mod];
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            GoodsConcentrateModel model = null;
            ReportGoodsConcentrate mdInfo = null;
            System.Data.DataTable dtInfo = new System.Data.DataTable();
            var sa = GetServiceAgent();
            string selectKey = base.Request.Form["selectKey"];
            try
            {
                model = GetModel<GoodsConcentrateModel>();
                mdInfo = CopyToModel<ReportGoodsConcentrate, GoodsConcentrateModel>(model);

                dtInfo = sa.InvokeServiceFunction<System.Data.DataTable>(TELVENEX.ServicesAgent.ReportService.ReportGoodsConcentrateBLL_GetGoodsConcentrateExport.ToString(), new object[] { mdInfo });
                QMFrameWork.WebUI.Util.IEFileTool pub = new QMFrameWork.WebUI.Util.IEFileTool();

                // The download name carries the current server date in yyyy-MM-dd form, so exports
                // made on different days get distinct names.
                return pub.GetExcelFileResult("GoodsConcentrate", "要货集中率" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dtInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
