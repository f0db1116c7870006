/*
 * Lists storage bins in a paged grid and prints barcode labels for them. The list action only
 * renders the view and points its grid at GetList. GetList either replays the last saved query or
 * saves the current one, fills in a default stock type and asks the print service for one page of
 * bins. AutoPrint fetches the chosen bins by id and renders one A4 page per bin through a locally
 * created PrintController. It picks between two template and barcode layouts by type.
 */
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.Web.Models.Print;
using QMFrameWork.Data;
using TELVENEX.ServicesAgent;
using System;
using TELVENEX.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using System.Collections.Generic;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.Common.Web.Models;
using TELVENEX.PLP.Web.Controllers;

namespace TELVENEX.PLP.Web.Controllers
{
    public class PrintStorageBinController : QController
    {
        [HandleException]
        public ActionResult StorageBinList(bool? callBack)
        {
            PrintStorageBinModel model = new PrintStorageBinModel();
            // With callBack set, the model is replaced by the query buffered by an earlier
            // GetList, so the view reopens with the last filters; otherwise a fresh model is used.
            if (callBack ?? false)
                this.TryGetSelectBuffer(out model);
            model.rownumbers = false;
            model.url = "/PrintStorageBin/GetList";
            return View("StorageBinList", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            PrintStorageBinModel model = null;
            DataResult<DataPage> result = null;
            DataPage page = null;
            ServiceAgent agent = GetServiceAgent();
            PrintStorageBin condition = null;
            try
            {
                model = GetModel<PrintStorageBinModel>();
                // A callBack request drops the posted values and reuses the buffered query; a
                // normal request stores its own query so a later callBack can restore it.
                if (callBack ?? false)
                {
                    this.TryGetSelectBuffer(out model);
                }
                else
                {
                    this.SetSelectBuffer(model);
                }
                page = GetDataPage(model);
                condition = CopyToModel<PrintStorageBin, PrintStorageBinModel>(model);
                // An empty or null STOCKTYPE is sent as "1", so the service always receives a
                // stock type.
                if (string.IsNullOrEmpty(condition.STOCKTYPE))
                {
                    condition.STOCKTYPE = "1";
                }
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(ServiceAgent.PrintService.GetPrintStorageBin.ToString(), condition, page);
                // Service failures arrive inside the result rather than as thrown exceptions, so
                // they are rethrown here.
                if (result.Ex != null) throw result.Ex;

                DateGridResult<PrintStorageBin> dataSource = new DateGridResult<PrintStorageBin>();
                dataSource.Total = result.Result.RecordCount;
                // The page rows arrive as a JSON string and are deserialized into bins; Total is
                // the full record count, not the number of rows on this page.
                dataSource.Rows = JsonConvertHelper.GetDeserialize<List<PrintStorageBin>>(result.Result.Result.ToString());

                return Content(dataSource.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        [HandleException]
        public ActionResult AutoPrint(string ids, string type)
        {
            ServiceAgent agent = GetServiceAgent();
            string idstr = ids;
            PrintInfoModel PrintInfoModel = new PrintInfoModel();
            PrintController Pcontroller = new PrintController();
            List<PrintStorageBin> list = new List<PrintStorageBin>();
            try
            {
                PrintInfoModel.PageName = "A4";
                PrintInfoModel.PrintAction = PrintActionMode.Print;
                PrintInfoModel.PrintOrient = PageOrient.Default;
                PrintInfoModel.CallBackFunction = "alert(\"打印成功！\");";
                PrintInfoModel.FailCallBackFunction = "alert(\"打印失败！\");";
                PrintInfoModel.Top = "0";
                PrintInfoModel.Left = "0";
                PrintInfoModel.Right = "0";
                PrintInfoModel.Bottom = "0";
                string Html;

                // Only type "1" selects the H layout; any other value, null included, falls to the
                // L layout with its larger barcode area.
                if (type == "1")
                {
                    Html = Pcontroller.GetPrintTemplate("StorageBinPrintH", "main");
                    // ids is passed unchanged, and the service decides which bins it names.
                    list = agent.InvokeServiceFunction<List<PrintStorageBin>>(ServiceAgent.PrintService.GetAutoPrintStorageBinBarc.ToString(), idstr);
                    foreach (var model in list)
                    {
                        string dtail = Pcontroller.GetPrintTemplate("StorageBinPrintH", "table_detail");
                        dtail = Pcontroller.BingInfoToTemplate<PrintStorageBin>(dtail, model);
                        Html += dtail;
                        // Each bin gets its own page; the main template precedes only the first
                        // bin's detail because Html is cleared after each page.
                        PrintInfoModel.AddContent(Html);

                        // The barcode encodes the bin number, BINNO.
                        PrintInfoModel.AddBarCodeNoText(46 ,65, 150,30, "128Auto", model.BINNO);
                        PrintInfoModel.AddNewPage();
                        Html = string.Empty;
                    }

                }
                else
                {
                    Html = Pcontroller.GetPrintTemplate("StorageBinPrintL", "main");
                    list = agent.InvokeServiceFunction<List<PrintStorageBin>>(ServiceAgent.PrintService.GetAutoPrintStorageBinBarc.ToString(), idstr);
                    foreach (var model in list)
                    {
                        string dtail = Pcontroller.GetPrintTemplate("StorageBinPrintL", "table_detail");
                        dtail = Pcontroller.BingInfoToTemplate<PrintStorageBin>(dtail, model);
                        Html += dtail;
                        PrintInfoModel.AddContent(Html);

                        PrintInfoModel.AddBarCodeNoText(110, 20, 260, 80, "128Auto", model.BINNO);
                        PrintInfoModel.AddNewPage();
                        Html = string.Empty;
                    }
                }

                return Pcontroller.PrintHtml(PrintInfoModel);
            }
            catch (Exception ex)
            {
                // Errors go through PrintController with the message prefixed by "data - "; only
                // the message is kept, not the original exception object.
                return Pcontroller.DealException(new Exception("data - " + ex.Message));
            }

        }

    }

}
