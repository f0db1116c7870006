/*
 * Serves the send-plan pages: an index grid, an edit form with save and delete, a picker for
 * prepair forms, a truck lookup, adding and removing prepair forms on a plan, and printing. Each
 * action gets a ServiceAgent from GetServiceAgent and calls a named service function, passing
 * entities built from the view models with CopyToModel. List actions turn the returned DataPage,
 * whose Result holds JSON text, into a DateGridResult and answer with its JSON. The small AJAX
 * actions answer with a DataResult as JSON. Search criteria pass through SetSelectBuffer and
 * TryGetSelectBuffer, so a page opened with callBack true can take back what an earlier list
 * request stored.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Entity.Dict;
using TELVENEX.PLP.Web.Common;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Text;
using QMFrameWork.Data;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Mvc;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// 发料计划控制器类
    /// </summary>
    public class SendPlanController : QController
    {

        #region 根据零件需求生成要货单

        /// <summary>
        /// 当前页面
        /// </summary>
        /// <returns>视图</returns>
        [HandleException]
        public ActionResult SendPlanIndex(bool? callBack)
        {
            SendPlanModel seachModel = new SendPlanModel();
            // Only an explicit true lets TryGetSelectBuffer change the model, which it takes by
            // ref; null or false leaves a blank search model. Delete comes back here with true.
            if (callBack == true)
            {
                TryGetSelectBuffer(ref seachModel);
            }
            seachModel.rownumbers = false;// 显示序号
            // The page holds no rows itself; its grid fetches them from GetSendPlanList through
            // this URL.
            seachModel.url = Url.Action("GetSendPlanList");
            return View("SendPlanIndex", seachModel);
        }


        /// <summary>
        /// 获取要货计划集合
        /// </summary>
        /// <returns></returns>
        public ActionResult GetSendPlanList(bool? callBack)
        {
            List<SendPlanModel> models = new List<SendPlanModel>();
            SendPlanModel seachModel = new SendPlanModel();
            DataPage dPage = null;
            ServiceAgent agent = GetServiceAgent();
            SendPlan param = null;
            try
            {
                // The search fields are read from the request into the model, replacing the empty
                // one made above.
                seachModel = this.GetModel<SendPlanModel>();
                // Any value of callBack, false included, reads the buffered criteria; only a
                // request without it stores the current criteria with SetSelectBuffer. The other
                // list action here tests for true instead.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer(ref seachModel);
                }
                else
                {
                    SetSelectBuffer(seachModel);
                }
                // Paging comes from the model through GetDataPage, and the same model is copied
                // into a SendPlan entity that the service uses as its filter.
                dPage = this.GetDataPage(seachModel);
                param = CopyToModel<SendPlan, SendPlanModel>(seachModel);

                DataResult<DataPage> result = agent.InvokeServiceFunction<DataResult<DataPage>>("SendPlan_GetList", param, dPage);
                // An exception carried back by the service is rethrown; if the call reports
                // neither an exception nor success, dPage stays the request page that was sent.
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                else if (result.IsSuccess)
                {
                    dPage = result.Result;
                }


                DateGridResult<SendPlanModel> dateGridResult = new DateGridResult<SendPlanModel>();
                dateGridResult.Total = dPage.RecordCount;
                // The page's Result is JSON text; it is parsed into SendPlanModel rows, and
                // RecordCount gives the grid its total for paging.
                dateGridResult.Rows = JsonConvertHelper.GetDeserialize<List<SendPlanModel>>(dPage.Result.ToString());
                return Content(dateGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 要货单编辑页面
        /// </summary>
        /// <returns></returns>
        public ActionResult SendPlanEdit()
        {
            SendPlanModel model = new SendPlanModel();
            string operType = string.Empty;
            //是否是编辑
            string id = Request["SENDID"];
            // An empty SENDID renders a blank model for a new plan; otherwise the stored plan is
            // loaded with SendPlan_Get and copied into the model.
            if (!string.IsNullOrEmpty(id))
            {
                ServiceAgent agent = GetServiceAgent();
                SendPlan param = new SendPlan();
                param.SENDID = id;
                SendPlan emp = agent.InvokeServiceFunction<SendPlan>("SendPlan_Get", param);
                model = CopyToModel<SendPlanModel, SendPlan>(emp);
                model.TRUCKNO = emp.SendSplrid;//车牌下拉框按承运商ID选中
            }
            return View(model);
        }

        /// <summary>
        /// 保存基本信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SendPlanSave(SendPlanModel model)
        {
            string operType = string.Empty;
            SendPlan emp = null;
            try
            {
                ServiceAgent agent = GetServiceAgent();
                DataResult result = new DataResult();
                emp = CopyToModel<SendPlan, SendPlanModel>(model);
                emp.TRUCKNO = model.TRUCKNOVALUE;//将车次号赋值到Model.TRUCKNO中

                //创建单据
                if (string.IsNullOrEmpty(model.SENDID))
                {
                    // Only a new plan, one without SENDID, takes its prepair forms from the
                    // EkbInfo JSON; when editing, PrepairFormList is left as CopyToModel set it.
                    emp.PrepairFormList = JsonConvertHelper.GetDeserialize<List<PrepairForm>>(model.EkbInfo);
                }
                result = agent.InvokeServiceFunction<DataResult>("SendPlan_Save", emp);

                // On failure the edit form is shown again with the service message; on success the
                // script refreshes the parent list at page 1, shows the message and closes the
                // dialog window.
                if (!result.IsSuccess)
                {
                    base.SetMessage(result.Msg);
                    return View("SendPlanEdit", model);
                }
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", result.Msg));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 删除发料计划
        /// </summary>
        /// <returns></returns>
        public ActionResult Delete()
        {
            // The plan id comes from the ID parameter and goes straight to SendPlan_Delete; its
            // message is set and the index is rendered with callBack true, whatever the outcome.
            string id = Request["ID"];
            ServiceAgent agent = GetServiceAgent();
            try
            {
                DataResult result = agent.InvokeServiceFunction<DataResult>("SendPlan_Delete", id);
                base.SetMessage(result.Msg);
                return SendPlanIndex(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// 选择配货单
        /// </summary>
        /// <returns></returns>
        public ActionResult SendPlanSelectEkb(bool? callBack)
        {
            // EKBNO arrives as the match string, and CORPID and SENDID as given; they prefill the
            // search model along with a default date range from GetQueryTimeRange(-2).
            string mathoder = Request["EKBNO"];
            string corpId = Request["CORPID"];
            string emptySendid = Request["SENDID"];//传入的要货单

            PrepairFormSelectModel seachModel = new PrepairFormSelectModel();
            ReportHelper rpd = new ReportHelper();
            var time = rpd.GetQueryTimeRange(-2);
            seachModel.BEGREQUESTDATE = time.BeginDate;
            seachModel.ENDREQUESTDATE = time.EndDate;
            seachModel.CORPID = corpId;
            seachModel.MATHUSTRING = mathoder;
            seachModel.SENDID = emptySendid;
            // Buffered criteria, when callBack is true, are applied after the defaults and so can
            // replace them.
            if (callBack == true)
            {
                TryGetSelectBuffer(ref seachModel);
            }

            seachModel.rownumbers = false;// 显示序号
            // Only MATHUSTRING and CORPID ride on the grid URL; SENDID reaches the view through
            // the model alone.
            seachModel.url = Url.Action("GetEkbList", new { MATHUSTRING = mathoder, CORPID = corpId });

            return View(seachModel);
        }

        /// <summary>
        /// 获取题配货单集合
        /// </summary>
        /// <returns></returns>
        public ActionResult GetEkbList(bool? callBack, PrepairFormSelectModel seachModel)
        {
            List<PrepairFormSelectModel> models = new List<PrepairFormSelectModel>();
            DataPage dPage = null;
            ServiceAgent agent = GetServiceAgent();
            PrepairForm param = null;
            try
            {
                // The seachModel argument is replaced at once by the one read from the request.
                seachModel = this.GetModel<PrepairFormSelectModel>();
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref seachModel);
                }
                else
                {
                    SetSelectBuffer(seachModel);
                }
                //默认开始结束时间
                if (string.IsNullOrEmpty(seachModel.BEGREQUESTDATE)) seachModel.BEGREQUESTDATE = DateTime.Now.AddDays(-2).ToShortDateString();
                // Together with the line above, empty dates default to a window from two days ago
                // to today, as short date strings in the server's current culture; a request with
                // neither date made on the 10th searches the 8th to the 10th.
                if (string.IsNullOrEmpty(seachModel.ENDREQUESTDATE)) seachModel.ENDREQUESTDATE = DateTime.Now.ToShortDateString();

                dPage = this.GetDataPage(seachModel);
                param = CopyToModel<PrepairForm, PrepairFormSelectModel>(seachModel);

                DataResult<DataPage> result = agent.InvokeServiceFunction<DataResult<DataPage>>("SendPlan_GetEkbList", param, dPage);
                // An exception from the service is rethrown; otherwise the total and rows are read
                // from result.Result directly.
                if (result.Ex != null) throw result.Ex;
                DateGridResult<PrepairForm> dateGridResult = new DateGridResult<PrepairForm>();
                dateGridResult.Total = result.Result.RecordCount;
                dateGridResult.Rows = JsonConvertHelper.GetDeserialize<List<PrepairForm>>(result.Result.Result.ToString());
                return Content(dateGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取要货单信息与车辆信息
        /// </summary>
        /// <returns></returns>
        public ActionResult GetSendSplr()
        {
            string trucknoID = Request["trucknoID"];
            ServiceAgent agent = GetServiceAgent();
            DataResult<SendSplr> result = new DataResult<SendSplr>();
            try
            {
                // Success means a carrier record came back with a non-empty SENDSPLRID; anything
                // else, a thrown exception included, yields IsSuccess false with a message, and
                // every path answers with JSON allowed over GET.
                SendSplr re = agent.InvokeServiceFunction<SendSplr>("SendSplr_GetByTruck", trucknoID);
                result.Result = re;
                if (re != null && !string.IsNullOrEmpty(re.SENDSPLRID))
                {
                    result.IsSuccess = true;
                }
                else
                {
                    result.IsSuccess = false;
                    result.Msg = "未获取到该车辆信息!";
                }
                return Json(result, JsonRequestBehavior.AllowGet);	//将返回值result转化json格式
            }
            catch (Exception)
            {
                result.IsSuccess = false;
                result.Msg = "系统异常!";
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion


        #region 删除配货单
        /// <summary>
        /// 删除配货单
        /// </summary>
        public ActionResult DeleteEkb()
        {
            // The prepair form code comes from the DeleteEkb parameter and the plan from SENDID;
            // SendPlan_DeleteEkb gets both, and any exception becomes a failed DataResult instead
            // of an error page.
            string emcode = Request["DeleteEkb"];
            string sendId = Request["SENDID"];

            ServiceAgent agent = GetServiceAgent();
            DataResult result = new DataResult();
            try
            {
                result = agent.InvokeServiceFunction<DataResult>("SendPlan_DeleteEkb", emcode, sendId);
                return Json(result, JsonRequestBehavior.AllowGet);	//将返回值result转化json格式
            }
            catch (Exception)
            {
                result.IsSuccess = false;
                result.Msg = "系统异常!";
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion

        #region 添加配货单
        /// <summary>
        /// 添加配货单
        /// </summary>
        public ActionResult AddEkb()
        {
            // Mirror of DeleteEkb: the code from ADDEKB and the plan id go to SendPlan_AddEkb, and
            // the service's DataResult, or a failure built when it throws, is returned as JSON.
            string emcode = Request["ADDEKB"];
            string sendId = Request["SENDID"];
            ServiceAgent agent = GetServiceAgent();
            DataResult result = new DataResult();
            try
            {
                result = agent.InvokeServiceFunction<DataResult>("SendPlan_AddEkb", emcode, sendId);
                return Json(result, JsonRequestBehavior.AllowGet);	//将返回值result转化json格式
            }
            catch (Exception)
            {
                result.IsSuccess = false;
                result.Msg = "系统异常!";
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion

        /// <summary>
        /// 打印送货单
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult PrintTransList()
        {
            DataResult<List<SendPlan>> results = new DataResult<List<SendPlan>>();
            // The ids parameter goes to SendPlan_GetPrintList as one string, and the plans come
            // back in results.Result.
            string ids = Request.Params["ids"];
            ServiceAgent agent = GetServiceAgent();
            results = agent.InvokeServiceFunction<DataResult<List<SendPlan>>>("SendPlan_GetPrintList", ids);

            TELVENEX.Common.Web.Models.PrintInfoModel printConfig = new TELVENEX.Common.Web.Models.PrintInfoModel();
            TELVENEX.Common.Web.Controllers.PrintController printController = new TELVENEX.Common.Web.Controllers.PrintController();
            // Pages are A4 portrait with zero margins; the callbacks run in the parent page to
            // alert, refresh the list and close the progress indicator.
            printConfig.PageName = "A4";
            printConfig.PrintAction = TELVENEX.Common.Web.Models.PrintActionMode.Orig;
            printConfig.PrintOrient = TELVENEX.Common.Web.Models.PageOrient.Portrait;

            printConfig.CallBackFunction = "alert(\"打印成功！\");" + "parent.List(1)" + ";parent._closeProgress();";
            printConfig.FailCallBackFunction = "alert(\"打印失败！\")" + ";parent._closeProgress();";

            printConfig.Top = "0";
            printConfig.Left = "0";
            printConfig.Right = "0";
            printConfig.Bottom = "0";

            StringBuilder content = new StringBuilder();
            string tempName = "PrintTrans";
            // The template's css section starts the content of every plan, so every printed page
            // uses the same styles.
            content.Append(printController.GetPrintTemplate(tempName, "css"));
            #region 生成模板内容
            // Each plan becomes one page: the main section bound to the plan, the table head, a
            // detail row per prepair form and the table foot.
            foreach (var model in results.Result)
            {
                string html = string.Empty;
                html = printController.GetPrintTemplate(tempName, "main");
                html = printController.BingInfoToTemplate<SendPlan>(html, model);
                content.Append(html);
                string headHtml = printController.GetPrintTemplate(tempName, "table_head");
                content.Append(headHtml);
                int index = 0;
                //添加明细行
                for (int i = 0; i < model.PrepairFormList.Count; i++)
                {
                    // INDEX is a 1-based row number written onto the form before binding, so a
                    // plan with three forms prints rows 1, 2 and 3; it restarts at 1 for each
                    // plan.
                    index += 1;
                    PrepairForm detailModel = model.PrepairFormList[i];
                    detailModel.INDEX = index.ToString();
                    string itemHtml = printController.GetPrintTemplate(tempName, "table_detail");
                    itemHtml = printController.BingInfoToTemplate<PrepairForm>(itemHtml, detailModel);
                    content.Append(itemHtml);
                }
                string footHtml = string.Empty;
                footHtml = printController.GetPrintTemplate(tempName, "table_foot");
                content.Append(footHtml);

                // The page's content is handed over, then the builder is emptied and seeded with
                // css again so the next plan starts fresh; a new page is added after every plan,
                // the last one included.
                printConfig.AddContent(content.ToString());
                content.Clear();
                content.Append(printController.GetPrintTemplate(tempName, "css"));
                printConfig.AddNewPage();
            }
            #endregion
            // PrintController renders the assembled pages with the settings above.
            return printController.PrintHtml(printConfig);
        }
    }
}
