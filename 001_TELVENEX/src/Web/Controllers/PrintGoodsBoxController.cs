/*
 * Drives the goods-box screens: a paged list, a per-item detail list, printing of summary sheets,
 * and updating a record's print state. The list and detail actions render a view whose grid then
 * calls the matching GetList action for JSON rows. Both grid actions store the current search
 * conditions with SetSelectBuffer, and a request with callBack=true restores them instead, so
 * returning from a detail page keeps the earlier search. AutoPrint assembles one HTML document
 * from LiaoXiangDetailPrint template parts. Its success script calls UpdateState in the parent
 * page and then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Entity;
using TELVENEX.PLP.Web.Models.Print;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.PLP.Entity.Print;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using QMFrameWork.Data;

namespace TELVENEX.Web.Controllers
{
    /// <summary>
    /// 打印车牌料箱界面Controller
    /// </summary>
    public class PrintGoodsBoxController : TELVENEX.Common.Web.Controllers.QController
    {
        /// <summary>
        /// 显示车牌料箱画面
        /// </summary>
        /// <param name="callBack">是否从详细画面返回</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GoodsBoxList(bool? callBack)
        {
            //  获取缓存数据
            PrintGoodsBoxModel model = this.GetModel<PrintGoodsBoxModel>();
            // On return from a detail page, the saved conditions overwrite the freshly bound model
            // so the form shows the earlier search.
            if (callBack == true)
            {
                this.TryGetSelectBuffer(ref model);
            }
            // The grid fetches its rows from GetList and shows no row-number column.
            model.rownumbers = false;
            model.url = "/PrintGoodsBox/GetList";
            return View("GoodsBoxList", model);
        }

        /// <summary>
        /// 取得显示的列表数据
        /// </summary>
        /// <returns>显示的列表数据</returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<PrintGoodsBoxModel> showList = new List<PrintGoodsBoxModel>();
            PrintGoodsBoxModel modelCondition = null;
            DataPage page = null;
            ServiceAgent agent = this.GetServiceAgent();
            PrintGoodsBoxInfo printGoodsBoxInfo = null;
            DataResult<DataPage> resultData = null;
            try
            {
                //  参数赋值
                modelCondition = this.GetModel<PrintGoodsBoxModel>();

                //  增加判断是否是第一进页面 FirstInFlag不为true判断为刚进入页面
                if (string.IsNullOrEmpty(modelCondition.FirstInFlag))
                {
                    // An empty FirstInFlag marks the first load of the page, so an empty grid with
                    // total 0 is returned and the service is not queried.
                    DateGridResult<PrintGoodsBoxInfo> dglist1 = new DateGridResult<PrintGoodsBoxInfo>();
                    dglist1.Total = 0;
                    dglist1.Rows = new List<PrintGoodsBoxInfo>();
                    return Content(dglist1.GetJsonSource());
                }

                //  判断是否从详细画面返回
                if (callBack == true)
                {
                    // Returning with callBack=true reuses the saved conditions; any other request
                    // stores the current ones, so a later return can restore them.
                    this.TryGetSelectBuffer(ref modelCondition);
                }
                else
                {
                    this.SetSelectBuffer(modelCondition);
                }

                // Paging comes from the conditions and the service fills the page. RecordCount
                // becomes the grid total, while Result holds the rows as JSON text that is
                // deserialized into PrintGoodsBoxInfo items.
                page = this.GetDataPage(modelCondition);
                printGoodsBoxInfo = base.CopyToModel<PrintGoodsBoxInfo, PrintGoodsBoxModel>(modelCondition);

                DateGridResult<PrintGoodsBoxInfo> dglist = new DateGridResult<PrintGoodsBoxInfo>();
                resultData = agent.InvokeServiceFunction<DataResult<DataPage>>(PrintService.GETGOODSGBOXLIST.ToString(), printGoodsBoxInfo, page);
                if (resultData.Ex != null) throw resultData.Ex;
                dglist.Total = resultData.Result.RecordCount;
                dglist.Rows = JsonConvertHelper.GetDeserialize<List<PrintGoodsBoxInfo>>(resultData.Result.Result.ToString());
                return Content(dglist.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 画面初始数据显示详细处理
        /// </summary>
        /// <returns>显示的列表数据</returns>
        [HandleException]
        public ActionResult ShowDetail(bool? callBack)
        {
            PrintGoodsBoxDetailModel model = new PrintGoodsBoxDetailModel();
            ServiceAgent agent = this.GetServiceAgent();
            // The item number comes from the query string and is carried into the grid URL, so
            // GetListShowDetail receives the same GETMATERIALSNO.
            string goodsNo = Request.QueryString["GETMATERIALSNO"];

            if (callBack == true)
            {
                this.TryGetSelectBuffer(ref model);
            }

            model.GETMATERIALSNO = goodsNo;
            model.url = "/PrintGoodsBox/GetListShowDetail" + "?GETMATERIALSNO=" + goodsNo;
            // Pagination is off because the detail action returns all rows in one response.
            model.pagination = false;
            model.checkbox = false;
            return View("ShowDetail", model);
        }

        /// <summary>
        /// 取得显示的列表数据
        /// </summary>
        /// <returns>显示的列表数据</returns>
        public ActionResult GetListShowDetail(bool? callBack)
        {
            List<PrintGoodsBoxDetailModel> showList = new List<PrintGoodsBoxDetailModel>();
            PrintGoodsBoxDetailModel modelCondition = null;
            ServiceAgent agent = this.GetServiceAgent();
            PrintGoodsBoxDetailInfo printGoodsBoxDetailInfo = null;
            try
            {
                string goodsNo = Request.QueryString["GETMATERIALSNO"];

                modelCondition = this.GetModel<PrintGoodsBoxDetailModel>();

                if (callBack == true)
                {
                    this.TryGetSelectBuffer(ref modelCondition);
                }
                else
                {
                    this.SetSelectBuffer(modelCondition);
                }

                printGoodsBoxDetailInfo = base.CopyToModel<PrintGoodsBoxDetailInfo, PrintGoodsBoxDetailModel>(modelCondition);

                // The service is queried by the item number alone, and with no paging the total is
                // just the count of returned rows.
                List<PrintGoodsBoxDetailInfo> list = agent.InvokeServiceFunction<List<PrintGoodsBoxDetailInfo>>(PrintService.GETGOODSGBOXDETAILLIST.ToString(), goodsNo);
                DateGridResult<PrintGoodsBoxDetailInfo> dglist1 = new DateGridResult<PrintGoodsBoxDetailInfo>();
                dglist1.Rows = list;
                dglist1.Total = list.Count;
                return Content(dglist1.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 选择物料资料画面打印
        /// </summary>
        [HandleException]
        public ActionResult AutoPrint()
        {
            string pPrintName = "料箱汇总单";
            ServiceAgent ageent = this.GetServiceAgent();
            // Ids arrive colon-separated and empty entries are dropped, so "12::34:" yields the
            // two ids 12 and 34.
            string wlIds = Request.QueryString["ids"];
            string[] idArr = wlIds.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            PrintGoodsBoxInfo printGoodsBoxInfo = new PrintGoodsBoxInfo();
            PrintInfoModel print = new PrintInfoModel();
            PrintController con = new PrintController();

            try
            {
                // 使用目标打印机打印
                print.PageName = "A4";
                print.PrintAction = Common.Web.Models.PrintActionMode.REPRINT;
                print.PrintOrient = Common.Web.Models.PageOrient.Portrait;
                // These scripts run in the parent page after printing. On success it calls
                // UpdateState and reloads list page 1; on failure it only reloads. Both close the
                // progress indicator.
                print.CallBackFunction = "parent.UpdateState();parent.List(1);parent._closeProgress();";
                print.FailCallBackFunction = "parent.List(1);parent._closeProgress();";
                print.Top = "0";
                print.Left = "1";
                print.Right = "0";
                print.Bottom = "0";
                string html = string.Empty;
                // The CSS part is added once, ahead of all sheets.
                string csstn = con.GetPrintTemplate("LiaoXiangDetailPrint", "css");
                html += csstn;
                string mainhtml = string.Empty;
                // Each id produces one sheet in this order: the main part bound to that id's
                // header data, the table head, one bound table_detail part per detail row, and the
                // table foot. Two line breaks then separate it from the next sheet.
                for (int i = 0; i < idArr.Length; i++)
                {
                    string id = idArr[i];
                    mainhtml = con.GetPrintTemplate("LiaoXiangDetailPrint", "main");
                    printGoodsBoxInfo = ageent.InvokeServiceFunction<PrintGoodsBoxInfo>(PrintService.GETLIAOXIANGDETAIL.ToString(),id);
                    mainhtml = con.BingInfoToTemplate<PrintGoodsBoxInfo>(mainhtml, printGoodsBoxInfo);

                    string tablehead = con.GetPrintTemplate("LiaoXiangDetailPrint", "table_head");

                    mainhtml += tablehead;

                    List<PrintGoodsBoxDetailInfo> detail = new List<PrintGoodsBoxDetailInfo>();
                    int allTotal = 0;

                    detail = ageent.InvokeServiceFunction<List<PrintGoodsBoxDetailInfo>>(PrintService.GETLIAOXIANGDETAILLIST.ToString(), id);
                    for (int j = 0; j < detail.Count; j++)
                    {
                        allTotal++;

                        PrintGoodsBoxDetailInfo detailInfo = detail[j];

                        string tableDetail = con.GetPrintTemplate("LiaoXiangDetailPrint", "table_detail");
                        tableDetail = con.BingInfoToTemplate<PrintGoodsBoxDetailInfo>(tableDetail, detailInfo);

                        mainhtml += tableDetail;
                    }

                    string tablefoot = string.Empty;

                    tablefoot = con.GetPrintTemplate("LiaoXiangDetailPrint", "table_foot");

                    mainhtml += tablefoot;

                    html += mainhtml;
                    html += "<br /><br />";
                }

                print.AddContent(html);
                return con.PrintHtml(print);

            }
            catch (Exception ex)
            {
                // The progress indicator is closed by script, and the error goes to DealException
                // with "data - " prefixed to its message.
                Response.Write("<script>parent._closeProgress();</script>");
                return con.DealException(new Exception("data - " +ex.Message));
            }
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public ActionResult UpdateState(string id)
        {
            ServiceAgent agent = this.GetServiceAgent();
            DataResult<bool> resultData = new DataResult<bool>();
            try
            {
                // A true result gives an empty JSON string and false gives "Error". A service
                // exception is rethrown and caught below, so the caller receives its message as
                // JSON rather than an error response.
                resultData = agent.InvokeServiceFunction<DataResult<bool>>(PrintService.UPDATEPRINTSTATE.ToString(), id);

                if (resultData.Ex != null)
                {
                    throw resultData.Ex;
                }

                if (resultData.Result)
                {
                    return Json("");
                }

                return Json("Error");
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }
    }
}
