/*
 * Serves the packaging inbound/outbound statistics report and its printout. RepCpackMatList
 * renders the list page, and that page's grid fetches its rows from GetList, which calls a paging
 * print service. ShowDetail renders the detail page for one packing form, and its grid fetches
 * rows from GetListShowDetail. AutoPrint builds paginated HTML for the selected forms and hands it
 * to PrintController. Search conditions are kept between requests through SetSelectBuffer and
 * TryGetSelectBuffer, and each action decides from its callBack flag whether to store or restore
 * them.
 */
using System;
using System.Collections.Generic;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using System.Web.Mvc;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.PLP.Web.Models.Print;
using System.Web.Mvc.Html;
using QMFrameWork.Data;
using TELVENEX.PLP.Web.Common;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// Report controller; every service call goes through the ServiceAgent from GetServiceAgent,
    /// using PrintService operation names.
    /// </summary>
    public class PrintRepCpackMatController : QController
    {
        /// <summary>
        /// 功能描述 : 包装及物料的统计-包装入库进出统计表
        /// 日    期 : 2012-06-16 14 : 17 :25
        /// 版    本 : v1.0.0.0
        /// </summary>
        /// <param name="callBack">是否回调</param>
        /// <returns>系统配置</returns>
        public ActionResult RepCpackMatList(bool? callBack)
        {
            // The model comes from GetModel; when callBack is true, the buffered search conditions
            // are restored into it.
            RepCpackMatModel entityModel = GetModel<RepCpackMatModel>();

            if (callBack ?? false)
            {
                TryGetSelectBuffer(ref entityModel);
            }

            ReportHelper reportHelper=new ReportHelper();
            // The receive-time range is set after any restore, so a restored search keeps its
            // other conditions but always gets the default range from GetQueryTimeRange(-2d).
            QueryTimeRangeModel timeRange=reportHelper.GetQueryTimeRange(-2d);
            entityModel.RECEIVEEDTIMEBEGIN = timeRange.BeginDate;
            entityModel.RECEIVEEDTIMEEND = timeRange.EndDate;

            entityModel.rownumbers = false;
            // The grid on the view loads its data from GetList, so both actions must agree on
            // RepCpackMatModel's fields.
            entityModel.url = "/PrintRepCpackMat/GetList";

            return View("RepCpackMatList", entityModel);
        }

        /// <summary>
        /// 功能描述 : 包装及物料的统计-包装入库进出统计表
        /// 日    期 : 2012-06-16 14 : 17 :25
        /// 版    本 : v1.0.0.0
        /// </summary>
        /// <param name="callBack">是否回调</param>
        /// <returns>系统配置</returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<RepCpackMatModel> lstResult = new List<RepCpackMatModel>();
            RepCpackMatModel entityModel = null;
            DataPage dataPage = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepCpackMatInfo entityCondition = null;
            DataResult<DataPage> result = null;

            try
            {
                entityModel = GetModel<RepCpackMatModel>();

                // A missing callBack means a new search, whose conditions are stored; any value,
                // even false, restores the stored conditions instead.
                if (!callBack.HasValue)
                {
                    SetSelectBuffer(entityModel);
                }
                else
                {
                    TryGetSelectBuffer(ref entityModel);
                }

                // Paging info is read from the model before it is copied into the service
                // condition type.
                dataPage = GetDataPage(entityModel);

                entityCondition = CopyToModel<RepCpackMatInfo, RepCpackMatModel>(entityModel);

                //查询统计数据
                QMFrameWork.WebUI.DataSource.DateGridResult<RepCpackMatInfo> entityGridResult =
                    new QMFrameWork.WebUI.DataSource.DateGridResult<RepCpackMatInfo>();
                // When ValidateDate rejects the conditions, no service call is made and an empty
                // grid with Total 0 is returned.
                if (ValidateDate(entityCondition))
                {
                    result=serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(
                        TELVENEX.ServicesAgent.PrintService.RepCpackMat_GetRepCpackMatPagingList.ToString(), entityCondition, dataPage);
                    // The service reports failure in the Ex field instead of throwing, so it is
                    // rethrown here; otherwise result.Result would be read from a failed call.
                    if (((DataResult)result).Ex != null)
                        throw ((DataResult)result).Ex;

                    // Total uses the full RecordCount for the pager, while Result.Result holds
                    // JSON text that is deserialized into just this page's rows.
                    entityGridResult.Total = result.Result.RecordCount;
                    entityGridResult.Rows =
                        QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<RepCpackMatInfo>>(result.Result.Result.ToString());
                }
                else
                {
                    entityGridResult.Total = 0;
                    entityGridResult.Rows = new List<RepCpackMatInfo>();
                }

                return Content(entityGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 验证时间
        /// </summary>
        /// <param name="condition">时间</param>
        /// <returns></returns>
        private bool ValidateDate(RepCpackMatInfo condition)
        {
            // Decides whether a query is narrow enough to run. With both dates set, it returns
            // true. With neither date set, it returns true only if plant, material, line, corp or
            // pack place is given. With only the end date set, it returns false. With only the
            // begin date set, it falls through to true.
            if (!string.IsNullOrEmpty(condition.RECEIVEEDTIMEBEGIN) && !string.IsNullOrEmpty(condition.RECEIVEEDTIMEEND))
            {
                return true;
            }

            if (string.IsNullOrEmpty(condition.RECEIVEEDTIMEBEGIN) && string.IsNullOrEmpty(condition.RECEIVEEDTIMEEND))
            {
                // For example, no dates plus a plant ID passes, while no dates and no other filter
                // returns false.
                if (!string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.MATERIALID) || !string.IsNullOrEmpty(condition.LINEID) || !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.CPACKPLACEID))
                    return true;
                return false;
            }

            if (string.IsNullOrEmpty(condition.RECEIVEEDTIMEBEGIN) && !string.IsNullOrEmpty(condition.RECEIVEEDTIMEEND))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 功能描述 : 获取一个包装单的详细入库信息
        /// 日    期 : 2012-06-16 15 : 29 :18
        /// 版    本 : v1.0.0.0
        /// </summary>
        /// <param name="callBack">是否回调</param>
        /// <returns>系统配置</returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult ShowDetail(bool? callBack)
        {
            // The detail page needs no search model of its own; the packing form number from the
            // query string drives the whole view.
            RepCpackMatDetailModel entityModel = new RepCpackMatDetailModel();
            ServiceAgent serviceAgent = GetServiceAgent();

            //设置请求地址（包装单号）
            string CPACKFORMID = Request.QueryString["CPACKFORMID"];

            if (callBack ?? false)
            {
                TryGetSelectBuffer(ref entityModel);
            }

            // The form number is forwarded in the grid's data URL, so GetListShowDetail reads it
            // from its own query string.
            string url = "/PrintRepCpackMat/GetListShowDetail?CPACKFORMID=" + CPACKFORMID ;
            entityModel.url = url;
            // All detail rows for one form are shown in a single unpaged grid without selection
            // checkboxes.
            entityModel.pagination = false;
            entityModel.checkbox = false;
            return View("ShowDetail", entityModel);
        }

        /// <summary>
        /// 功能描述 : 获取一个包装单的详细入库信息
        /// 日    期 : 2012-06-16 15 : 29 :18
        /// 版    本 : v1.0.0.0
        /// </summary>
        /// <param name="callBack">是否回调</param>
        /// <returns>系统配置</returns>
        public ActionResult GetListShowDetail(bool? callBack)
        {
            List<RepCpackMatDetailModel> lstResult = new List<RepCpackMatDetailModel>();
            RepCpackMatDetailModel entityModel = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepCpackMatInfo entityCondition = null;

            try
            {

                //得到包装单号参数
                string CPACKFORMID = Request.QueryString["CPACKFORMID"];
                entityModel = GetModel<RepCpackMatDetailModel>();

                // Unlike GetList, conditions are restored only when callBack is true; a null or
                // false value stores them.
                if (callBack ?? false)
                {
                    TryGetSelectBuffer(ref entityModel);
                }
                else
                {
                    SetSelectBuffer(entityModel);
                }

                entityCondition = CopyToModel<RepCpackMatInfo, RepCpackMatDetailModel>(entityModel);

                //查询统计数据
                var result =
                    serviceAgent.InvokeServiceFunction<List<RepCpackMatInfo>>(
                        TELVENEX.ServicesAgent.PrintService.RepCpackMat_GetRepCpackMatDetail.ToString(),
                        CPACKFORMID);
                // Only Rows is filled, because the detail list is returned whole and the grid is
                // unpaged.
                QMFrameWork.WebUI.DataSource.DateGridResult<RepCpackMatInfo> entityGridResult =
                    new QMFrameWork.WebUI.DataSource.DateGridResult<RepCpackMatInfo>();
                entityGridResult.Rows = result;

                return Content(entityGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 功能描述 : 打印
        /// 日    期 : 2012-06-16 16 : 16 :00
        /// 版    本 : v1.0.0.0
        /// </summary>
        /// <param ></param>
        /// <returns>系统配置</returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult AutoPrint()
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            // The ids arrive joined by colons, and empty entries are dropped, so "12:34:" yields
            // the two forms 12 and 34.
            string ids = Request.QueryString["ids"];
            string[] arr = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            RepCpackMatInfo entityCondition = new RepCpackMatInfo();
            
            PrintInfoModel printModel = new PrintInfoModel();
            PrintController astPrintController = new PrintController();

            try
            {
                // Print settings are shared by all pages: A4 paper, fixed margins, and JavaScript
                // strings that run on success (an alert, then a reload of the parent list) or on
                // failure.
                printModel.PageName = "A4";
                printModel.PrintAction = PrintActionMode.AutoPrint;
                printModel.CallBackFunction = "alert(\"打印成功！\");parent.List(1)";
                printModel.FailCallBackFunction = "alert(\"打印失败！\");";
                printModel.Top = "0";
                printModel.Left = "0";
                printModel.Right = "5";
                printModel.Bottom = "5";
                string strPrintHtml = string.Empty;
                for (int index = 0; index < arr.Length; index++)
                {
                    string arrone = arr[index];
                    // Each form after the first starts on a new page.
                    if (index != 0)
                    {
                        printModel.AddNewPage();
                        strPrintHtml = string.Empty;
                    }

                    // Each form's page is built from the main template, then the css template,
                    // then the form's header fields, then the table head.
                    strPrintHtml = astPrintController.GetPrintTemplate("RepCpackMat", "main");
                    string strCss = astPrintController.GetPrintTemplate("RepCpackMat", "css");
                    strPrintHtml += strCss;

                    
                    //取得统计表实例
                    entityCondition =
                        serviceAgent.InvokeServiceFunction<RepCpackMatInfo>(TELVENEX.ServicesAgent.PrintService.RepCpackMat_GetRepCpackMatPagingById.ToString(),arrone);
                    
                    //插入单据基本信息
                    strPrintHtml = astPrintController.BingInfoToTemplate(strPrintHtml, entityCondition);
                        
                    //插入表格头部
                    string strTableMain = astPrintController.GetPrintTemplate("RepCpackMat", "table_head");
                    strPrintHtml += strTableMain;

                    //插入详细信息
                    List<RepCpackMatInfo> lstResult = new List<RepCpackMatInfo>();
                    // Counts the detail rows on the current printed page and decides when to break
                    // to a new page.
                    int pageRowCount = 0;
                    lstResult =
                       serviceAgent.InvokeServiceFunction<List<RepCpackMatInfo>>(TELVENEX.ServicesAgent.PrintService.RepCpackMat_GetRepCpackMatDetail.ToString(),arrone);
                    int len = lstResult.Count;
                    for (int i = 0; i < len; i++)
                    {
                        pageRowCount++;
                        RepCpackMatInfo detailInfo = lstResult[i];
                        string strTableDetail = astPrintController.GetPrintTemplate("RepCpackMat", "table_detail");
                        strTableDetail = astPrintController.BingInfoToTemplate(strTableDetail, detailInfo);
                        // The break happens before the current row is appended, and the counter
                        // restarts at 0 without counting that row. So the first page holds rows
                        // 1–19, and with 45 rows the second page holds rows 20–39 and the third
                        // holds 40–45.
                        if (pageRowCount%20 == 0)
                        {
                             // The finished page is closed with the footer and added, and the next
                             // page repeats the form's header and table head so each sheet stands
                             // alone.
                             strPrintHtml += astPrintController.GetPrintTemplate("RepCpackMat", "table_foot");
                            printModel.AddContent(strPrintHtml);
                            printModel.AddNewPage();
                            strPrintHtml = string.Empty;
                            pageRowCount = 0;

                            //插入单据基本信息
                            strPrintHtml = astPrintController.GetPrintTemplate("RepCpackMat", "main");
                            strPrintHtml = astPrintController.BingInfoToTemplate(strPrintHtml, entityCondition);
                            strCss = astPrintController.GetPrintTemplate("RepCpackMat", "css");
                            strPrintHtml += strCss;
                            

                            //插入表格头部
                            strTableMain = astPrintController.GetPrintTemplate("RepCpackMat", "table_head");
                            strPrintHtml += strTableMain;
                            
                        }
                        //插入详细表
                        strPrintHtml += strTableDetail;
                       
                    }

                    //插入底部信息
                    string strFoot = string.Empty;
                    // The last, partial page for this form is closed with the footer and added
                    // before the loop moves to the next id.
                    strFoot = astPrintController.GetPrintTemplate("RepCpackMat", "table_foot");
                    strPrintHtml += strFoot;

                    printModel.AddContent(strPrintHtml);
                }
                // PrintHtml renders every page that was added across all selected forms.
                return astPrintController.PrintHtml(printModel);
            }
            catch (Exception ex)
            {
                // Errors are not rethrown here; they go to DealException with a "data - " prefix
                // on the message.
                return
                    astPrintController.DealException(new Exception("data - " + ex.Message));
            }
            
        }
    }
}
