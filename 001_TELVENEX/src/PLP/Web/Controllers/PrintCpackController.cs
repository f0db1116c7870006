/*
 * Serves the cpack pick-list pages. It renders an empty list view, and two actions pass a scanned
 * barcode to a business service and return the service result as JSON. A print action builds one
 * A5 landscape page for each row the service returns. On the print path it shortens the barcode,
 * maps each DataTable row into a PrintCpack and fills the CpackEKBPrint templates through a
 * PrintController it creates itself. It then adds barcodes and hands the finished PrintInfoModel
 * back to that same controller, which also turns print errors into the response.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity;
using TELVENEX.PLP.Entity.Sys;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.Model.Bus;
using System.Data;

namespace TELVENEX.PLP.Web.Controllers
{
    public class PrintCpackController : QController
    {
        /// <summary>
        /// Renders the list page with a fresh model and an empty LINENO item list, so the view gets
        /// no line options from the server here.
        /// </summary>
        public ActionResult PrintCpackList()
        {
            PrintCpackModel model = new PrintCpackModel();
            List<SelectListItem> list = new List<SelectListItem>();
            ViewData["LINENO"] = list;
            return View("PrintCpackList", model);
        }

        //打印清单拣货版
        [HandleException]
        public ActionResult PrintCpackEKB(string jbarcode, string lineid, string lineNO)
        {
            ServiceAgent agent = GetServiceAgent();
            PublicModel<PrintCpackModel> dataResult = null;
            try
            {
                // A 21-character barcode is cut to its first 20 characters before the service
                // call; any other length is sent unchanged, and a null barcode throws here.
                if (jbarcode.Length == 21)
                {
                    jbarcode = jbarcode.Substring(0, 20);
                }
                // The service result is serialized whole, so the caller receives the PublicModel
                // wrapper, not just its rows.
                dataResult = agent.InvokeServiceFunction<PublicModel<PrintCpackModel>>(ServiceAgent.BusService.GetDTB.ToString(), jbarcode, lineid, lineNO);
                return Content(JsonConvertHelper.GetSerializes(dataResult));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ActionResult AWMSTEST(string jbarcode)
        {
            ServiceAgent agent = GetServiceAgent();
            PublicModel<PrintCpackModel> dataResult = null;
            try
            {
                // Passes the barcode to the AWMSTEST service without the 20-character cut that the
                // other two actions apply.
                dataResult = agent.InvokeServiceFunction<PublicModel<PrintCpackModel>>(ServiceAgent.BusService.AWMSTEST.ToString(), jbarcode);
                return Content(JsonConvertHelper.GetSerializes(dataResult));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发送打印服务
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult AutoPrint(string jbarcode)
        {
            ServiceAgent agent = GetServiceAgent();
            PublicModel<PrintCpack> dataResult = null;
            PrintInfoModel PrintInfoModel = new PrintInfoModel();
            PrintController Pcontroller = new PrintController();
            List<PrintCpack> list = new List<PrintCpack>();
            try
            {
                if (jbarcode.Length == 21)
                {
                    jbarcode = jbarcode.Substring(0, 20);
                }
                // Page setup is A5 landscape, direct print, zero margins; the two callbacks are
                // script strings run on the client after the print succeeds or fails.
                PrintInfoModel.PageName = "A5";
                PrintInfoModel.PrintAction = PrintActionMode.Print;
                PrintInfoModel.PrintOrient = PageOrient.Landscape;
                PrintInfoModel.CallBackFunction = "alert(\"打印成功！\");";
                PrintInfoModel.FailCallBackFunction = " alert(\"打印失败！\");";
                PrintInfoModel.Top = "0";
                PrintInfoModel.Left = "0";
                PrintInfoModel.Right = "0";
                PrintInfoModel.Bottom = "0";
                dataResult = agent.InvokeServiceFunction<PublicModel<PrintCpack>>(ServiceAgent.BusService.AutoPrintDTB.ToString(), jbarcode);
                List<PrintCpack> cpackList = new List<PrintCpack>();
                PrintCpack Cpackitem = null;
                // Maps each returned row by column name; a missing column or a CONTENT value that
                // is not an integer throws and ends in the catch below. Several properties read
                // differently named columns, for example LOCORP from PLACEDISNO and MATHU from
                // OLDPREPAIRFORMID.
                foreach (DataRow dr in dataResult.dt.Rows)
                {
                    Cpackitem = new PrintCpack();
                    Cpackitem.PREPAIRFORMID = dr["PREPAIRFORMID"].ToString();
                    Cpackitem.LOCORP = dr["PLACEDISNO"].ToString();
                    Cpackitem.MATERIALNO = dr["MATERIALNO"].ToString();
                    Cpackitem.MATERIALNAME = dr["MATERIALNAME"].ToString();
                    Cpackitem.MATHU = dr["OLDPREPAIRFORMID"].ToString();
                    Cpackitem.SITE = dr["WORKSTATIONNO"].ToString();
                    Cpackitem.NEWBIN = dr["BINNO"].ToString();
                    Cpackitem.PROVIDER = dr["PROVIDER"].ToString();
                    Cpackitem.BATHNO = dr["BATHNO"].ToString();
                    Cpackitem.CARRIER = dr["CARRIER"].ToString();
                    Cpackitem.FPACKAGETYPE = dr["UTENSILNO"].ToString();
                    Cpackitem.SXWZ = dr["SXWZ"].ToString();
                    Cpackitem.FCONTENT = Convert.ToInt32(dr["CONTENT"].ToString());
                    // The three time columns are parsed and reformatted to minute precision,
                    // dropping seconds; an empty or unparsable value throws.
                    Cpackitem.REQUESTTIME = Convert.ToDateTime(dr["REQUESTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm");
                    Cpackitem.PRINTTIME1 = Convert.ToDateTime(dr["PRINTTIME"].ToString()).ToString("yyyy-MM-dd HH:mm");
                    Cpackitem.ARRIVETIME = Convert.ToDateTime(dr["ARRIVETIME"].ToString()).ToString("yyyy-MM-dd HH:mm");
                    cpackList.Add(Cpackitem);
                }

                // The main template comes only before the first item's detail, because Html is
                // emptied after every page.
                string Html = Pcontroller.GetPrintTemplate("CpackEKBPrint", "main");
                foreach (PrintCpack model in cpackList)
                {
                    string dtail = Pcontroller.GetPrintTemplate("CpackEKBPrint", "table_detail");
                    dtail = Pcontroller.BingInfoToTemplate<PrintCpack>(dtail, model);
                    Html += dtail;
                    // Each item becomes its own page: its filled detail, four barcodes, then a
                    // page break.
                    PrintInfoModel.AddContent(Html);

                    // Three barcodes carry the pick form id at different positions and the fourth
                    // carries MATHU, which holds the old form id read above.
                    PrintInfoModel.AddBarCode(40, 10, 66, 13, "128Auto", model.PREPAIRFORMID);

                    PrintInfoModel.AddBarCode(85, 70, 66, 13, "128Auto", model.PREPAIRFORMID);

                    PrintInfoModel.AddBarCode(150, 70, 66, 13, "128Auto", model.PREPAIRFORMID);

                    PrintInfoModel.AddBarCode(165, 70, 66, 13, "128Auto", model.MATHU);

                    PrintInfoModel.AddNewPage();
                    Html = string.Empty;
                }

                return Pcontroller.PrintHtml(PrintInfoModel);
            }
            catch (Exception ex)
            {
                // Any failure, including row mapping and template errors, comes back as a response
                // built by PrintController instead of being rethrown.
                return Pcontroller.DealException(ex);
            }
        }
    }

}
