/*
 * Lists materials for cpack pick forms and prints a pick form for the selected demands. AutoPrint
 * runs in a fixed order. It gathers header data from the query string, GetAsnInfo and the cpack
 * place record, then asks the print service to create a form id. Next it binds the selected demand
 * ids to that form, and only then renders the A4 document, so the new form id can be bound into
 * every page. Rows are fetched by the same ids and laid out 30 per page, with the header repeated
 * on each page.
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
namespace TELVENEX.Web.Controllers
{
    using TELVENEX.PLP.Web.Controllers;
    public class PrintCpackMatController : QController
    {
        public ActionResult List(bool? callBack)
        {
            // Unlike the other list actions, the first model is read from the request, so request
            // values fill the filters unless a buffered query replaces them.
            CpackMatModel model = GetModel<CpackMatModel>();
            if (callBack ?? false)
                this.TryGetSelectBuffer(out model);
            model.rownumbers = false;
            model.url = "/PrintCpackMat/GetList";
            return View("List", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<CpackMatModel> list = new List<CpackMatModel>();
            CpackMatModel model = null;
            DataPage page = null;
            ServiceAgent agent = GetServiceAgent();
            CpackMatInfo condition = null;
            DataResult<DataPage> result = null;
            try
            {
                model = GetModel<CpackMatModel>();
                // A callBack request reuses the buffered query; otherwise the posted query is
                // stored for a later callBack.
                if (callBack ?? false)
                {
                    this.TryGetSelectBuffer(out model);
                }
                else
                {
                    this.SetSelectBuffer(model);
                }
                page = GetDataPage(model);
                condition = CopyToModel<CpackMatInfo, CpackMatModel>(model);
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(ServiceAgent.PrintService.GetPrintCpackMat.ToString(), condition, page);
                // Service failures arrive inside the result and are rethrown here.
                if (result.Ex != null) throw result.Ex;
                DateGridResult<CpackMatInfo> dataSource = new DateGridResult<CpackMatInfo>();
                dataSource.Total = result.Result.RecordCount;
                dataSource.Rows = JsonConvertHelper.GetDeserialize<List<CpackMatInfo>>(result.Result.Result.ToString());
                return Content(dataSource.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult AutoPrint()
        {
            PrintController Pcontroller = new PrintController();
            try
            {
                DataResult<string> dataResult = new DataResult<string>();
                ServiceAgent agent = GetServiceAgent();
                // ids is a colon-separated list of selections, and the services below receive the
                // raw string; a missing ids parameter throws on Split and ends in the catch.
                string ids = Request.QueryString["ids"];
                string[] cpackcodes = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

                CpackMatInfo cpackInfo = new CpackMatInfo();  //基本信息
                cpackInfo.CPACKPLACEID = Request.QueryString["CPACKPLACEID"];
                // The print date uses the server's current culture format, not a fixed pattern.
                cpackInfo.PRINTDATE = DateTime.Now.ToString();
                var shenqing = agent.InvokeServiceFunction<CpackMatInfo>(ServiceAgent.PrintService.GetAsnInfo.ToString());
                // The print user and CP user come from GetAsnInfo, which is called without
                // arguments.
                cpackInfo.PRINTUSERNO = shenqing.PRINTUSERNO;
                cpackInfo.CPUSERNO = shenqing.CPUSERNO;
                var prepairCorpId = Request.QueryString["PREPARECORPCODE"];   //调拨来源
                cpackInfo.PREPARECORPCODE = prepairCorpId;
                string pickLineNo = Request.QueryString["LINENO"];   //拣货线边仓编号
                // The chosen cpack place supplies the source corp code, the corp id and the place
                // number for the header.
                var cpackplace = agent.InvokeServiceFunction<TELVENEX.MD.Entity.Dict.CpackPlace>(ServiceAgent.PrintService.GetCpackPlace.ToString(), cpackInfo.CPACKPLACEID);
                cpackInfo.OLDCORPCODE = cpackplace.CORPCODE;
                cpackInfo.OLDCOPRID = cpackplace.CORPID;
                cpackInfo.CPACKPLACENO = cpackplace.CPACKPLACENO;


                // Creates the form id from the preparing corp and the pick line; a service error
                // here stops the action before any binding or printing.
                var result = agent.InvokeServiceFunction<DataResult<string>>(ServiceAgent.PrintService.CreateCpackFormMat.ToString(), prepairCorpId, pickLineNo);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                string cpackformid = result.Result;

                cpackInfo.CPACKFORMID = cpackformid;

                var bindresult = new DataResult<bool>();
                // Binds the selected demands to the new form using its id, the place and the
                // source corp id, which is why this call must follow form creation.
                bindresult = agent.InvokeServiceFunction<DataResult<bool>>(ServiceAgent.PrintService.BindDemandWithCpackform.ToString(), cpackformid, cpackInfo.CPACKPLACEID, ids, cpackInfo.OLDCOPRID);
                if (bindresult.Ex != null)
                {
                    throw bindresult.Ex;
                }


                PrintInfoModel PrintInfoModel = new PrintInfoModel();
                PrintInfoModel.PageName = "A4";
                PrintInfoModel.PrintAction = PrintActionMode.Print;
                // On success the client alerts, calls parent.List(1) and closes the progress
                // indicator; on failure it alerts and closes the indicator.
                PrintInfoModel.CallBackFunction = "alert(\"打印成功！\");parent.List(1);parent._closeProgress();";
                PrintInfoModel.FailCallBackFunction = "alert(\"打印失败！\");parent._closeProgress();";
                PrintInfoModel.Top = "0";
                PrintInfoModel.Left = "0";
                PrintInfoModel.Right = "0";
                // All margins are zero except the bottom one.
                PrintInfoModel.Bottom = "5";

                // 主体部分
                string Html = string.Empty;
                // Each page starts with the main template bound to the header info, followed by
                // the css and table_head templates; rows are appended after them.
                Html = Pcontroller.GetPrintTemplate("CpackMat", "main");
                Html = Pcontroller.BingInfoToTemplate<CpackMatInfo>(Html, cpackInfo);
                string bg_css = Pcontroller.GetPrintTemplate("CpackMat", "css");
                Html = Html + bg_css;
                string head = Pcontroller.GetPrintTemplate("CpackMat", "table_head");
                Html = Html + head;

                List<CpackMatInfo> cpackList = new List<CpackMatInfo>();
                int count_row = 0;
                cpackList = agent.InvokeServiceFunction<List<CpackMatInfo>>(ServiceAgent.PrintService.GetCpackList.ToString(), ids);

                // A page is closed when a 31st row comes, before that row is appended, and the
                // counter then restarts at 1 for it. So every page holds 30 rows; for example, 65
                // items print as 30, 30 and 5.
                for (int i = 0; i < cpackList.Count; i++)
                {
                    count_row = count_row + 1;
                    CpackMatInfo item = cpackList[i];
                    string detail = Pcontroller.GetPrintTemplate("CpackMat", "table_detail");
                    detail = Pcontroller.BingInfoToTemplate<CpackMatInfo>(detail, item);

                    if (count_row > 30)
                    {
                        // Before a full page is closed, the whole page text, head and rows
                        // included, is bound to the header info again. Then table_foot is added
                        // and a new page starts with the same main, css and head sequence.
                        Html = Pcontroller.BingInfoToTemplate<CpackMatInfo>(Html, cpackInfo);
                        Html = Html + Pcontroller.GetPrintTemplate("CpackMat", "table_foot");
                        PrintInfoModel.AddContent(Html);
                        PrintInfoModel.AddNewPage();
                        Html = string.Empty;
                        count_row = 1;
                        Html = Pcontroller.GetPrintTemplate("CpackMat", "main");
                        Html = Pcontroller.BingInfoToTemplate<CpackMatInfo>(Html, cpackInfo);
                        bg_css = Pcontroller.GetPrintTemplate("CpackMat", "css");
                        Html = Html + bg_css;
                        head = Pcontroller.GetPrintTemplate("CpackMat", "table_head");
                        Html = Html + head;


                    }


                    Html = Html + detail;

                }

                // The last page, possibly the only one, is closed with table_foot and added; with
                // no rows the document is a single page with header, head and foot only.
                string foot = string.Empty;
                foot = Pcontroller.GetPrintTemplate("CpackMat", "table_foot");
                Html = Html + foot;
                PrintInfoModel.AddContent(Html);

                return Pcontroller.PrintHtml(PrintInfoModel);
            }
            catch (Exception ex)
            {
                // Writes a script so the parent page's progress indicator closes on failure too,
                // then lets PrintController build the error response.
                Response.Write("<script>" + "parent._closeProgress();" + "</script>");
                return Pcontroller.DealException(ex);
            }
        }
    }

}
