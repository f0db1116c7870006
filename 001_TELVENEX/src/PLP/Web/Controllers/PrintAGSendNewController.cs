/*
 * A web controller for a print-history screen of delivery forms, with actions that print them.
 * List builds the page model with a default request-time range, and GetList returns grid JSON of
 * printed forms from PrintService. ShowDetail and GetListShowDetail show the lines of one form.
 * AutoPrint and AutoPrintMoSonSendForm take colon-separated form ids from the query string, fetch
 * each form's header and line list, and bind them into HTML templates in a fixed order: css, main,
 * table_head, one table_detail per line, table_foot. They hand the assembled PrintInfoModel to
 * PrintController.PrintHtml. Each action gets its own ServiceAgent from GetServiceAgent.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Extension;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.PLP.Web.Common;
using TELVENEX.PLP.Web.Models.Common;
using TELVENEX.PLP.Web.Models.Print;
using TELVENEX.ServicesAgent;
using QMFrameWork.BaseUIDataService.Controls;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.Extension.Collection;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Web.SessionState;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// Actions return views, JSON content or print output, and keep no state in fields between
    /// requests.
    /// </summary>
    public class PrintAGSendNewController : QController
    {
        /// <summary>
        /// 已打印看板
        /// </summary>
        /// <returns></returns>
        public ActionResult List(bool? callBack)
        {
            // The model is bound from the request. On a callback, TryGetSelectBuffer may replace
            // it with the buffered model that GetList stores through SetSelectBuffer on
            // non-callback requests.
            RepSendFormModel model = GetModel<RepSendFormModel>();
            //是否是选择后回调显示
            if (callBack == true)
            {
                TryGetSelectBuffer(ref model);
            }
            //取查询的值
            ReportHelper rh = new ReportHelper();
            // The begin and end dates are overwritten with the ReportHelper range even after a
            // buffered model was restored, so the page always opens with this default range.
            QueryTimeRangeModel range = rh.GetQueryTimeRange(-2.0);
            model.REQUESTTIMEBEGIN = range.BeginDate;
            model.REQUESTTIMEEND = range.EndDate;
            // The grid shows no row numbers and loads its data from this controller's GetList
            // action.
            model.rownumbers = false;
            model.url = "/PrintAGSendNew/GetList";
            return View("List", @model);
        }

        /// <summary>
        /// 已打印看板信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<RepSendFormModel> result = new List<RepSendFormModel>();
            RepSendFormModel model = null;
            DataPage pageEntity = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepSendFormInfo entity = null;
            DataResult<DataPage> dataResult = null;
            try
            {
                //获取查询条件
                model = GetModel<RepSendFormModel>();
                // The flag is forced to "1" before buffering, so both the saved model and the
                // service query carry it whatever the request sent.
                model.PRINTFLAG = "1";
                //是否是选择后回调显示
                if (callBack == true)
                {
                    // A callback request reuses the buffered conditions. Any other request saves
                    // the current ones so a later callback can restore them.
                    TryGetSelectBuffer(ref model);
                }
                else
                {
                    SetSelectBuffer(model);
                }
                //获取分页器
                pageEntity = GetDataPage(model);

                //Copy数据到实例
                entity = CopyToModel<RepSendFormInfo, RepSendFormModel>(model);
                DateGridResult<RepSendFormInfo> grid = new DateGridResult<RepSendFormInfo>();
                // Only when both request-time bounds are empty is the service skipped, returning
                // an empty grid with Total 0. A single bound is enough to run the query.
                if (string.IsNullOrEmpty(entity.REQUESTTIMEBEGIN) && string.IsNullOrEmpty(entity.REQUESTTIMEEND)) //没有条件()
                {
                    grid.Total = 0;
                    grid.Rows = new List<RepSendFormInfo>();
                }
                else //有查询条件
                {
                    dataResult = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>
                       (PrintService.GetPrintPrepareNoInfoListFun.ToString(), entity, pageEntity);
                    // The service reports failure through DataResult.Ex rather than by throwing,
                    // so it is rethrown here and the request fails instead of returning a grid.
                    if (dataResult.Ex != null)
                        throw dataResult.Ex;
                    // The total is capped at 1000. For example, 2500 matching records report Total
                    // 1000, while Rows still hold whatever page the service returned as JSON text.
                    grid.Total = dataResult.Result.RecordCount > 1000 ? 1000 : dataResult.Result.RecordCount;
                    grid.Rows = JsonConvertHelper.GetDeserialize<List<RepSendFormInfo>>(dataResult.Result.Result.ToString());
                }
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 【由系统自动调用】页面触发打印，用来打印
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult AutoPrint()
        {
            string functionName = "看板上线送货清单";
            //打印用一个新的serviceAgent 避免调用接口后把原来的serviceAgent销毁
            var serviceAgent = GetServiceAgent();

            //收取参数
            string ids = Request.QueryString["ids"];
            // Empty entries are dropped, so "A1::B2:" yields the two ids A1 and B2.
            var idsArr = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            RepSendFormInfo info = new RepSendFormInfo();
            PrintInfoModel printInfo = new PrintInfoModel();
            PrintController PrintController = new PrintController();
            try
            {
                printInfo.PageName = "A4";
                printInfo.PrintAction = PrintActionMode.Print;
                printInfo.PrintOrient = PageOrient.portrait;
                // These scripts run in the parent page after printing. Success calls the parent's
                // ReSendFromPrintNewUpdate, reloads the list at page 1 and closes the progress
                // indicator. Failure only closes the indicator.
                printInfo.CallBackFunction = "parent.ReSendFromPrintNewUpdate();parent.List(1);parent._closeProgress();";
                printInfo.FailCallBackFunction = "parent._closeProgress();";
                // Margins are given as strings, in the units the print component expects.
                printInfo.Top = "0";
                printInfo.Left = "3";
                printInfo.Right = "0";
                printInfo.Bottom = "0";
                string content = string.Empty;

                //读取css模板
                string tempCss = PrintController.GetPrintTemplate("RepSendFormNew", "css");
                // The css template is added once at the start. Every form id then adds its own
                // block after it.
                content += tempCss;

                string temp = string.Empty;
                // For example, two ids with 3 and 0 lines give css, then main, head, three
                // details, foot and breaks, then main, head, foot and breaks. A form without lines
                // still prints its header and empty table.
                for (int i = 0; i < idsArr.Length; i++)
                {
                    string FormIndex = idsArr[i];
                    temp = PrintController.GetPrintTemplate("RepSendFormNew", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>
                        (PrintService.GetPrintPrepareNoInfoFun.ToString(), FormIndex);
                    // BingInfoToTemplate fills the main template with the header record fetched
                    // for this form index.
                    temp = PrintController.BingInfoToTemplate<RepSendFormInfo>(temp, info);

                    string tempTableHead = PrintController.GetPrintTemplate("RepSendFormNew", "table_head");
                    temp += tempTableHead;

                    List<RepSendFormInfo> bingList = new List<RepSendFormInfo>();
                    int j = 0;
                    bingList = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                        (PrintService.GetPrintPrepareNoPrintList.ToString(), FormIndex);
                    for (int k = 0; k < bingList.Count; k++)
                    {
                        j++;
                        RepSendFormInfo item = bingList[k];
                        string tempTableDetail = PrintController.GetPrintTemplate("RepSendFormNew", "table_detail");
                        tempTableDetail = PrintController.BingInfoToTemplate<RepSendFormInfo>(tempTableDetail, item);
                        temp += tempTableDetail;
                    }

                    string tempTableFoot = PrintController.GetPrintTemplate("RepSendFormNew", "table_foot");
                    temp += tempTableFoot;

                    content += temp;
                    // The three line breaks separate one form's block from the next within the
                    // same content.
                    content += "<br /><br /><br />";
                }
                // The whole HTML for every form is added as a single content before PrintHtml
                // builds the response.
                printInfo.AddContent(content);
                return PrintController.PrintHtml(printInfo);
            }
            catch (Exception ex)
            {
                // The script is written straight to the response so the parent page closes its
                // progress indicator. DealException then receives the message prefixed with "data
                // - ".
                Response.Write("<script>parent._closeProgress();</script>");
                return PrintController.DealException(new Exception("data - " + ex.Message));
            }
        }

        /// <summary>
        /// 修改补打印标记
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ActionResult ReSendFromPrintNewUpdate(string ids)
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            DataResult<bool> result = new DataResult<bool>();
            try
            {
                // The ids string is passed to DoReappearPrintFlagFun as received, without
                // splitting.
                result = serviceAgent.InvokeServiceFunction<DataResult<bool>>
                    (PrintService.DoReappearPrintFlagFun.ToString(), ids);
                if (result.Ex != null)
                {
                    // The client gets "Error" when the service reports an exception or returns
                    // false, an empty string on success, and the exception text if the call itself
                    // throws.
                    return Json("Error");
                }
                else
                {
                    if (result.Result)
                    {
                        return Json("");
                    }
                    else
                    {
                        return Json("Error");
                    }

                }
            }
            catch (Exception ex)
            {
                return Json(ex.ToString());
            }
        }


        #region 子母车备货单打印-历史打印

        /// <summary>
        /// 【由系统自动调用】页面触发打印，用来打印
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult AutoPrintMoSonSendForm()
        {
            string functionName = "子母车备货单打印";
            //打印用一个新的serviceAgent 避免调用接口后把原来的serviceAgent销毁
            var serviceAgent = GetServiceAgent();

            //收取参数
            string ids = Request.QueryString["ids"];
            var idsArr = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            // The value "1" is sent with the raw ids string to DoPrintFlagFun near the end of this
            // method.
            string printedFlag = "1";

            RepSendFormInfo info = new RepSendFormInfo();
            PrintInfoModel printInfo = new PrintInfoModel();
            PrintController PrintController = new PrintController();
            try
            {
                printInfo.PageName = "A4";
                printInfo.PrintAction = PrintActionMode.Print;
                printInfo.PrintOrient = PageOrient.portrait;
                // Unlike AutoPrint, the callbacks show an alert for success or failure and do not
                // call back into a flag update.
                printInfo.CallBackFunction = "alert(\"打印成功！\");parent.List(1);parent._closeProgress();";
                printInfo.FailCallBackFunction = "alert(\"打印失败！\");parent._closeProgress();";
                printInfo.Top = "8";
                printInfo.Left = "2";
                printInfo.Right = "2";
                printInfo.Bottom = "8";
                string content = string.Empty;

                //读取css模板
                string tempCss = PrintController.GetPrintTemplate("RepSendFormNew", "css");
                content += tempCss;

                string temp = string.Empty;
                // One list variable is reused by all three sections and reassigned for every form.
                List<RepSendFormInfo> bingList = new List<RepSendFormInfo>();
                for (int i = 0; i < idsArr.Length; i++)
                {
                    string FormIndex = idsArr[i];
                    temp = PrintController.GetPrintTemplate("RepSendFormNew", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>
                        (PrintService.GetPrintPrepareNoInfoFun.ToString(), FormIndex);
                    temp = PrintController.BingInfoToTemplate<RepSendFormInfo>(temp, info);

                    string tempTableHead = PrintController.GetPrintTemplate("RepSendFormNew", "table_head");
                    temp += tempTableHead;

                    int j = 0;
                    bingList = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                        (PrintService.GetPrintPrepareNoPrintList.ToString(), FormIndex);
                    for (int k = 0; k < bingList.Count; k++)
                    {
                        j++;
                        RepSendFormInfo item = bingList[k];
                        string tempTableDetail = PrintController.GetPrintTemplate("RepSendFormNew", "table_detail");
                        tempTableDetail = PrintController.BingInfoToTemplate<RepSendFormInfo>(tempTableDetail, item);
                        temp += tempTableDetail;
                    }

                    string tempTableFoot = PrintController.GetPrintTemplate("RepSendFormNew", "table_foot");
                    temp += tempTableFoot;

                    content += temp;
                    // Five line breaks separate the form blocks in this action, against three in
                    // AutoPrint.
                    content += "<br /><br /><br /><br /><br />";
                }
                printInfo.AddContent(content);
                // A page break follows the first section, so the next section starts on a fresh
                // page.
                printInfo.AddNewPage();

                // The parent/child cart section prints when any of the forms has cart lines.
                if (Array.Exists(idsArr, x => serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>(PrintService.GetPrintPrepareNoPrintListFromAction.ToString(), x).Count > 0))
                {
                    // These assignments repeat the values set at the top, so the second section
                    // keeps the same page layout.
                    printInfo.PageName = "A4";
                    printInfo.PrintAction = PrintActionMode.Print;
                    printInfo.PrintOrient = PageOrient.portrait;
                    printInfo.Top = "8";
                    printInfo.Left = "2";
                    printInfo.Right = "2";
                    printInfo.Bottom = "8";
                    string bcContent = string.Empty;

                    //读取css模板
                    string bcTempCss = PrintController.GetPrintTemplate("MotherSonSendForm", "css");
                    bcContent += bcTempCss;

                    string bcTemp = string.Empty;
                    for (int i = 0; i < idsArr.Length; i++)
                    {
                        string FormIndex = idsArr[i];
                        bcTemp = PrintController.GetPrintTemplate("MotherSonSendForm", "main");
                        info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>
                            (PrintService.GetPrintPrepareNoInfoFun.ToString(), FormIndex);
                        bcTemp = PrintController.BingInfoToTemplate<RepSendFormInfo>(bcTemp, info);

                        string bcTempTableHead = PrintController.GetPrintTemplate("MotherSonSendForm", "table_head");
                        bcTemp += bcTempTableHead;

                        int j = 0;
                        bingList = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                            (PrintService.GetPrintPrepareNoPrintListFromAction.ToString(), FormIndex);
                        for (int k = 0; k < bingList.Count; k++)
                        {
                            j++;
                            RepSendFormInfo item = bingList[k];
                            string bcTempTableDetail = PrintController.GetPrintTemplate("MotherSonSendForm", "table_detail");
                            bcTempTableDetail = PrintController.BingInfoToTemplate<RepSendFormInfo>(bcTempTableDetail, item);
                            bcTemp += bcTempTableDetail;
                        }

                        string bcTempTableFoot = PrintController.GetPrintTemplate("MotherSonSendForm", "table_foot");
                        bcTemp += bcTempTableFoot;

                        bcContent += bcTemp;
                        bcContent += "<br /><br /><br /><br /><br />";
                    }
                    printInfo.AddContent(bcContent);
                    // This page break is added only when the cart section was printed.
                    printInfo.AddNewPage();
                }


                printInfo.PageName = "A4";
                printInfo.PrintAction = PrintActionMode.Print;
                printInfo.PrintOrient = PageOrient.portrait;
                printInfo.Top = "8";
                printInfo.Left = "2";
                printInfo.Right = "2";
                printInfo.Bottom = "8";
                string lxContent = string.Empty;

                //读取css模板
                string lxTempCss = PrintController.GetPrintTemplate("LiaoXiangPrint", "css");
                lxContent += lxTempCss;

                string lxTemp = string.Empty;
                for (int i = 0; i < idsArr.Length; i++)
                {
                    string FormIndex = idsArr[i];
                    lxTemp = PrintController.GetPrintTemplate("LiaoXiangPrint", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>
                        (PrintService.GetPrintPrepareNoInfoFun.ToString(), FormIndex);
                    lxTemp = PrintController.BingInfoToTemplate<RepSendFormInfo>(lxTemp, info);

                    string lxTempTableHead = PrintController.GetPrintTemplate("LiaoXiangPrint", "table_head");
                    lxTemp += lxTempTableHead;

                    int j = 0;
                    bingList = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                        (PrintService.GetPrintPrepareNoPrintListForLiaoXiang.ToString(), FormIndex);
                    for (int k = 0; k < bingList.Count; k++)
                    {
                        j++;
                        RepSendFormInfo item = bingList[k];
                        string lxTempTableDetail = PrintController.GetPrintTemplate("LiaoXiangPrint", "table_detail");
                        lxTempTableDetail = PrintController.BingInfoToTemplate<RepSendFormInfo>(lxTempTableDetail, item);
                        lxTemp += lxTempTableDetail;
                    }

                    string lxTempTableFoot = PrintController.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                    lxTemp += lxTempTableFoot;

                    // A block is kept only if its form has lines. With ids A and B having 2 and 0
                    // lines, only A's block follows the css, so lxContent differs from lxTempCss
                    // below.
                    if (bingList.Count > 0)
                    {
                        lxContent += lxTemp;
                        lxContent += "<br /><br /><br /><br /><br />";
                    }
                    else
                    {
                        // A form with no material-box lines is left out of this section.
                    }
                }
                // The print flag is written, with printedFlag "1" for all ids, only when the material-box
                // section is left with content. A service exception here goes to the catch below,
                // and no page is printed.
                if (lxContent != lxTempCss)
                {
                    // Comparing against the bare css string detects whether any form added a
                    // block. No page break is appended after this last section.
                    printInfo.AddContent(lxContent);
                    // The flag update receives the raw colon-separated ids string, not the split
                    // array.
                    DataResult<bool> result = serviceAgent.InvokeServiceFunction<DataResult<bool>>
                               (PrintService.DoPrintFlagFun.ToString(), ids, printedFlag);
                    if (result.Ex != null)
                    {
                        throw result.Ex;
                    }
                }
                // The first section is always present. The second and third are included only when
                // the conditions above held.
                return PrintController.PrintHtml(printInfo);
            }
            catch (Exception ex)
            {
                Response.Write("<script>parent._closeProgress();</script>");
                return PrintController.DealException(new Exception("data - " + ex.Message));
            }
        }
        #endregion

        /// <summary>
        /// 送货单明细
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult ShowDetail(bool? callBack)
        {
            // The model is created fresh rather than bound from the request. The fields set below
            // overwrite any restored FORMINDEX, LINENO, REQUESTUSERNO and SUBMIDATE.
            RepSendFormDetailModel model = new RepSendFormDetailModel();
            ServiceAgent serviceAgent = GetServiceAgent();
            string formIndex = Request.QueryString["formIndex"];
            //是否是选择后回调显示
            if (callBack == true)
            {
                TryGetSelectBuffer(ref model);
            }
            // The form header is looked up by the formIndex query value to fill the page's heading
            // fields.
            RepSendFormInfo info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>
                (PrintService.GetPrintPrepareNoInfoFun.ToString(), formIndex);
            model.FORMINDEX = formIndex;
            model.LINENO = info.LINENO;
            model.REQUESTUSERNO = info.REQUESTUSERNO;
            // The model's SUBMIDATE is filled from the entity's SUBMITDATE.
            model.SUBMIDATE = info.SUBMITDATE;
            // The detail grid loads from the PrintRepAgainForm controller's GetListShowDetail,
            // with the same formIndex in its query string.
            string url = "/PrintRepAgainForm/GetListShowDetail?formIndex=" + formIndex;
            model.url = url;
            // One unpaged grid is shown with no checkboxes, so every line returned is displayed at
            // once.
            model.pagination = false;
            model.checkbox = false;
            return View("ShowDetail", model);
        }

        /// <summary>
        /// 送货单明细信息
        /// </summary>
        /// <returns></returns>
        public ActionResult GetListShowDetail(bool? callBack)
        {
            List<RepSendFormDetailModel> result = new List<RepSendFormDetailModel>();
            RepSendFormDetailModel model = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepSendFormInfo entity = null;
            try
            {
                string formIndex = Request.QueryString["formIndex"];
                //获取查询条件
                model = GetModel<RepSendFormDetailModel>();
                //是否是选择后回调显示
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer(ref model);
                }
                else
                {
                    SetSelectBuffer(model);
                }
                //Copy数据到实例
                entity = CopyToModel<RepSendFormInfo, RepSendFormDetailModel>(model);
                // Rows are selected by the formIndex query value alone, from the same list that
                // decides the cart section in AutoPrintMoSonSendForm.
                List<RepSendFormInfo> list = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                    (PrintService.GetPrintPrepareNoPrintListFromAction.ToString(), formIndex);
                DateGridResult<RepSendFormInfo> grid = new DateGridResult<RepSendFormInfo>();
                grid.Rows = list;
                // The grid JSON is returned as raw content, not through Json, so GetJsonSource
                // decides its exact shape.
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
