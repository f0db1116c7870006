/*
 * Serves the material-request screens. Page actions build an empty or default
 * MMRequestmaterialModel for a view. Ajax actions check a scanned label, material or send place.
 * Save actions pass one or more requests to a service operation and answer with JSON, a script or
 * a view. Each back-end call goes through a ServiceAgent fetched inside the action, usually after
 * CopyToModel maps the web model onto a RequestMaterial entity. The two query grids keep their
 * last criteria in the select buffer: GetList and GetListPrepariForm store them, and the delete
 * actions reopen their page with callBack true so the same criteria are restored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.Common.Web.Models;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using TELVENEX.Entity.Sys;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.MVC;
using TELVENEX.PLP.Web.Common;
using TELVENEX.Common.Web.Common;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Entity.Sys;
using QMFrameWork.Log;
using TELVENEX.PLP.Entity.Dict;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// 供货管理
    /// </summary>
    public class RequestController : QController
    {
        #region 供货代码
        
        #region 特殊供货

        /// <summary>
        /// 特殊供货视图
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult QuestSpecial()
        {

            // Opens the special-request page with an empty model whose CORPID is the empty string,
            // so no company is preset in the form.
            MMRequestmaterialModel mm = new MMRequestmaterialModel();
            mm.CORPID = "";

            return View(mm);
        }
        /// <summary>
        /// 校验物料号
        /// </summary>
        /// <param name="JB"></param>
        /// <param name="CORPID"></param>
        /// <param name="CORPCODE"></param>
        /// <param name="LINEID"></param>
        /// <param name="LINENO"></param>
        /// <param name="requestMModel"></param>
        /// <returns>返回1：校验成功 返回0：校验失败</returns>
        [HandleException]
        public ActionResult CheckMaterial(string JB, string CORPID, 
            string CORPCODE, string LINEID,
            string LINENO, MMRequestmaterialModel requestMModel)
        {
            try
            {
                RequestMaterial requestMatHo = null;
                // The separate route and form values overwrite whatever the binder put into
                // requestMModel. The scan JB is sent as MATERIALNO, while CheckHu sends its scan
                // in MATHU to the same service.
                requestMModel.CORPID = CORPID;
                requestMModel.CORPCODE = CORPCODE;
                requestMModel.LINEID = LINEID;
                requestMModel.LINENO = LINENO;
                requestMModel.MATERIALNO = JB;
                ServiceAgent agent = GetServiceAgent();
                PublicModel<RequestMaterial> listhu = new PublicModel<RequestMaterial>();
                List<WorkStation> listWorksta = new List<WorkStation>();
                string message = string.Empty;
                // Maps the web model onto the RequestMaterial entity that CheckMateRial takes. The
                // PublicModel it returns is serialized as it is, so the page reads the outcome
                // from that JSON.
                requestMatHo = CopyToModel<RequestMaterial,MMRequestmaterialModel>(requestMModel);
                listhu = agent.InvokeServiceFunction<PublicModel<RequestMaterial>>(
                    BusService.CheckMateRial.ToString(),requestMatHo);
                return Content(JsonConvertHelper.GetSerializes(listhu));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 现在传物料号，需求数量要加上送料点，此处为送料点物料校验服务
        /// </summary>
        /// <param name="MatNo"></param>
        /// <returns></returns>
        public ActionResult CheckMatNum(string MatNo, string sendplaceID, string corpID)
        {
            HMaterial mm = new HMaterial();
            // Material, send place and company are the only fields set on the HMaterial sent to
            // CheckMaterialNo.
            mm.MATERIALID = MatNo;
            mm.SENDPLACEID = sendplaceID;
            mm.CORPID = corpID;
            ServiceAgent agent = GetServiceAgent();
            // The HMaterial returned by the service replaces mm, so the JSON sent back is what the
            // service filled in, not just the three input values.
            mm = agent.InvokeServiceFunction<HMaterial>(BusService.CheckMaterialNo.ToString(), mm);
            return Content(JsonConvertHelper.GetSerializes(mm));
        }

        /// <summary>
        /// 获得送料点列表
        /// </summary>
        /// <param name="MATID"></param>
        /// <returns></returns>
        public ActionResult CheckSendPlaceList(string MATID, string CORPID, string LineID,
            string workstationid, string WerksID, string Matsort)
        {
            // Gathers plant, company, line, workstation, material and material sort into one
            // model. The model is mapped to an entity and sent to GetSendPlaceList, and the
            // resulting list goes back to the page as JSON.
            MMRequestmaterialModel rquestMode = new MMRequestmaterialModel();
            RequestMaterial requestMid = null;
            rquestMode.WERKSID = WerksID;
            rquestMode.CORPID = CORPID;
            rquestMode.LINEID = LineID;
            rquestMode.WORKSTATID = workstationid;
            rquestMode.MATERIALNO = MATID;
            rquestMode.MATSORT = Matsort;
            ServiceAgent agent = GetServiceAgent();
            PublicModel<RequestMaterial> list = new PublicModel<RequestMaterial>();
            List<WorkStation> listWorksta = new List<WorkStation>();
            string message = string.Empty;
            requestMid = CopyToModel<RequestMaterial, MMRequestmaterialModel>(rquestMode);
            list = agent.InvokeServiceFunction<PublicModel<RequestMaterial>>(
                  BusService.GetSendPlaceList.ToString(),requestMid);
            return Content(JsonConvertHelper.GetSerializes(list));

        }
        /// <summary> 
        /// 特殊要货保存
        /// </summary>
        /// <param name="mm"></param>
        /// <returns></returns>
        public ActionResult SaveSpecial(MMRequestmaterialModel mm)
        {
            DataResult<ImportMessage> listHu = null;
            // The material number and the send place, distribution place, plant, workstation and
            // line numbers are read from Request.Params, which ASP.NET fills from the query
            // string, form, cookies and server variables. They overwrite whatever the binder set
            // on mm.
            string JB = Request.Params["JB"];
            ServiceAgent agent = GetServiceAgent();
            mm.MATERIALNO =JB;
            // 增添条码要货送料点、区域信息
            mm.SENDPLACENO = Request.Params["sendplaceid"];
            mm.PLACEDISNO = Request.Params["Placedis"];
            mm.WERKSNO = Request.Params["werksNo"];
            mm.WORKSTATIONNO = Request.Params["WORKSTATIONNO"];
            mm.LINENO = Request.Params["LINENO"];
            try
            {
                // SaveRequest takes a list, so the single request is wrapped in a one-item list.
                List<MMRequestmaterialModel> item = new List<MMRequestmaterialModel>();
                item.Add(mm);
                listHu = agent.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SaveRequest.ToString(),item);
                // On failure the service's Msg is shown. On both paths the view gets a fresh
                // model, so the form comes back empty after every save.
                if (!listHu.IsSuccess)
                {
                    SetMessage(listHu.Msg);
                    mm = new MMRequestmaterialModel();
                    return View("QuestSpecial",mm);
                }
                SetMessage("保存成功");
                mm = new MMRequestmaterialModel();
                return View("QuestSpecial", mm);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 条形码要货下拉列表选中事件
        /// </summary>
        /// <param name="CORPID"></param>
        /// <param name="LINENO"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivLine(string CORPID, string LINENO) 
        {
            // Renders only the LineInputUserControl partial, passing the chosen company and line
            // in an MMStockModel so that part of the page can be redrawn on its own.
            MMStockModel mm = new MMStockModel();
            try
            {
                mm.CORPID = CORPID;
                mm.LINENO = LINENO;
                return PartialView("LineInputUserControl", mm);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        } 
        #endregion

        #region 单项要货
         /// <summary>
        /// 单项要货视图
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult QuestSingle()
        {
            MMRequestmaterialModel mm = new MMRequestmaterialModel();
            mm.CORPID = "";
            //供货产线显示，改为Ajax获得
            List<SelectListItem> list = new List<SelectListItem>();
            // The line list starts with no entries; the drop-down binds to this empty list until
            // it is filled.
            ViewData["ListLine"] = list;
            return View(mm);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="JB"></param>
        /// <param name="CORPID"></param>
        /// <param name="CORPCODE"></param>
        /// <param name="LINEID"></param>
        /// <param name="LINENO"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult Save(string JB,string CORPID,
            string CORPCODE,string LINEID,
            string LINENO,string materialid,string materialno,
            string matsort,string workid,string werksID,MMRequestmaterialModel mm)
        {
           
            // The separate parameters overwrite the matching bound properties of mm, so they take
            // precedence when both are posted. JB must not be null, because its Length is read to
            // cut it.
            DataResult<ImportMessage> listHu = null;
            ServiceAgent agent = GetServiceAgent();
            mm.CORPID = CORPID;
            mm.CORPCODE = CORPCODE;
            mm.LINEID = LINEID;
            mm.LINENO = LINENO;
            // Only the first 20 characters are kept as MATHU, so a 26-character scan is stored as
            // its first 20 characters; a shorter scan is kept whole and rejected by the service.
            mm.MATHU = JB.Length > 20 ? JB.Substring(0, 20) : JB;
            mm.MATERIALID = materialid;
            mm.MATERIALNO = materialno;
            mm.MATSORT = matsort;
            mm.WORKSTATID = workid;
            mm.WERKSID = werksID;
            try
            {
                // The one-item list goes to SaveRequest. The DataResult comes back as JSON, so the
                // Ajax caller reads IsSuccess and Msg itself, whereas SaveSpecial renders a view
                // instead.
                List<MMRequestmaterialModel> item = new List<MMRequestmaterialModel>();
                item.Add(mm);
                listHu = agent.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SaveRequest.ToString(), item);
                return Content(JsonConvertHelper.GetSerializes(listHu));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 校验混装小标
        /// </summary>
        /// <param name="JB"></param>
        /// <param name="CORPID"></param>
        /// <param name="CORPCODE"></param>
        /// <param name="LINEID"></param>
        /// <param name="LINENO"></param>
        /// <param name="requestMModel"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult CheckHu(string JB, string CORPID, string CORPCODE, string LINEID,
            string LINENO, MMRequestmaterialModel requestMModel)
        {
            // Company, code and line from the parameters overwrite the bound model before the scan
            // is placed in MATHU.
            RequestMaterial requestMatHu = null;
            requestMModel.CORPID = CORPID;
            requestMModel.CORPCODE = CORPCODE;
            requestMModel.LINEID = LINEID;
            requestMModel.LINENO = LINENO;
            // The same service as CheckMaterial is called here, but the scan goes in MATHU, cut to
            // its first 20 characters. A shorter scan is kept whole.
            requestMModel.MATHU = JB.Length > 20 ? JB.Substring(0, 20) : JB;
            ServiceAgent agent = GetServiceAgent();
            List<RequestMaterial> list = new List<RequestMaterial>();
            ComboboxResult comboResult = new ComboboxResult();
            ImportBus importbus = new ImportBus();

            PublicModel<RequestMaterial> listhu = new PublicModel<RequestMaterial>();
            try {
                List<WorkStation> listWorksta = new List<WorkStation>();
                string message = string.Empty;
                // Uses the same mapping and the same CheckMateRial call as CheckMaterial, so the
                // response JSON has the same shape. Only the field holding the scan differs.
                requestMatHu = CopyToModel<RequestMaterial, MMRequestmaterialModel>(requestMModel);
                listhu = agent.InvokeServiceFunction<PublicModel<RequestMaterial>>(
                    BusService.CheckMateRial.ToString(), requestMatHu);
                return Content(JsonConvertHelper.GetSerializes(listhu));
            }
            catch(Exception ex){
                throw ex;
            }
        }
        #endregion
        #region 多条码专用
        /// <summary>
        /// 多条码专用条形码，有删除列
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult QuestMore()
        {
            // i numbers the grid rows starting from 1.
            int i = 0;
            #region 视图结构
            MMRequestmaterialModel mode = new MMRequestmaterialModel();//用于对象返回的对象
            RequestMaterial info = new RequestMaterial();//用于检索条件
            // The list is created empty just here, so the loop below adds nothing and the page
            // opens with an empty grid. The loop shows the row shape the grid uses: Seq, the
            // identifying fields, and a DeleteAction that calls deleteMatNo with the row's MATHU.
            info.RequestMaterialList = new List<RequestMaterial>();
            mode.CORPID = "";
            DateGridResult<RequestMaterial> rows = new DateGridResult<RequestMaterial>();
            rows.Rows = new List<RequestMaterial>();
            #endregion
            #region 获得要显示的列表
            i = 1;
            foreach(RequestMaterial mod in info.RequestMaterialList)
            {
                rows.Rows.Add(new RequestMaterial() { Seq = i,
                    MATERIALID = mod.MATERIALID,
                    MATERIALNO = mod.MATERIALNO,
                    MATHU = mod.MATHU,
                    CORPID = mod.CORPID,
                    CORPCODE = mod.CORPCODE,
                    LINEID = mod.LINEID,
                    LINENO = mod.LINENO,
                    WORKSTATID = mod.WORKSTATID,
                    WORKSTATIONNO = mod.WORKSTATIONNO,
                    DeleteAction = @"deleteMatNo('" + mod.MATHU + "')"
                });
                i++;
            }
            // The grid reaches the view as JSON text in RequestInfoList, the same property
            // SaveMore later reads back.
            mode.RequestInfoList = rows.GetJsonSource();
            #endregion
            return View(mode);
        }
        /// <summary>
        /// 多条码专用条形码，有删除列
        /// </summary>
        /// <param name="SaveMode"></param>
        /// <returns></returns>
        [ValidateInput(false)]
        [HandleException]
        public ActionResult SaveMore(MMRequestmaterialModel SaveMode)
        {
            // Turns the posted RequestInfoList JSON into a list of RequestMaterial and saves them
            // all in one SaveRequest call. ValidateInput(false) turns off ASP.NET request
            // validation for this action, so posted text that validation would block still reaches
            // the binder.
            RequestMaterial req = new RequestMaterial();
            try
            {
                DataResult<ImportMessage> listhu = null;
                ServiceAgent agent = GetServiceAgent();
                req.RequestMaterialList = JsonConvertHelper.GetDeserialize<List<RequestMaterial>>(SaveMode.RequestInfoList);
                listhu = agent.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SaveRequest.ToString(), req.RequestMaterialList);
                if (listhu.IsSuccess)
                {
                    // On success the answer is a script, not a page. It alerts the row count, so
                    // three rows give "3张条码要货成功！", and then sends the browser back to
                    // /Request/QuestMore.
                    return GetJsViewResult("alert('" + req.RequestMaterialList.Count() + @"张条码要货成功！');window.location.href=""/Request/QuestMore"";");
                }
                else
                {
                    // On failure the message also goes to SetMessage and the code to BACKFLAG. The
                    // returned script alerts Msg and reloads QuestMore, which starts from a fresh
                    // model.
                    SetMessage("处理失败：" + listhu.Msg);
                    SaveMode.BACKFLAG = listhu.MsgCode;
                    return GetJsViewResult("alert('" + listhu.Msg + @"');window.location.href=""/Request/QuestMore"";");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 供货查询

        [HandleException]
        public ActionResult QuestSearch(bool? callBack)
        {
            #region 默认两天前的时间
            // The default date range comes from ReportHelper.GetQueryTimeRange(-2) and is written
            // into the begin and end request dates before any buffered criteria are applied.
            MMRequestmaterialModel mode = new MMRequestmaterialModel();
            var reportHelper = new ReportHelper();
             QueryTimeRangeModel range = reportHelper.GetQueryTimeRange(-2);
             mode.BEGREQUESTDATE = range.BeginDate;
             mode.ENDREQUESTDATE = range.EndDate;
            #endregion
            // callBack is a nullable bool, so both null and false skip the restore. When it is
            // true, TryGetSelectBuffer can replace mode with the criteria GetList last stored.
            if (callBack == true)
                TryGetSelectBuffer<MMRequestmaterialModel>(ref mode);

            mode.rownumbers = false; 
            // The page's grid loads its rows from GetList. Row numbers are turned off.
            mode.url = "/Request/GetList";
            return View("QuestSearch", mode);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<MMRequestmaterialModel> listHu = new List<MMRequestmaterialModel>();
            MMRequestmaterialModel mm = null;
            DataPage dpage = null;
            ServiceAgent agent = GetServiceAgent();
            RequestMaterial requestmat = null;
            DataResult<DataPage> result = null;
            try
            {
                // Criteria come from the current request through GetModel.
                mm = GetModel<MMRequestmaterialModel>();
                // A callback reuses the stored criteria. Any other call stores the new ones, which
                // QuestSearch(true) relies on after SingleTableDelete.
                if (callBack == true)
                {
                    TryGetSelectBuffer<MMRequestmaterialModel>(ref mm);
                }
                else
                {
                    SetSelectBuffer<MMRequestmaterialModel>(mm);
                }
                // Without a begin date no query runs and an empty grid with Total 0 is returned.
                // The service is only called when a start date is present.
                if (String.IsNullOrEmpty(mm.BEGREQUESTDATE))
                {
                    DateGridResult<MMRequestmaterialModel> rows = new DateGridResult<MMRequestmaterialModel>();
                    rows.Total = 0;
                    rows.Rows = new List<MMRequestmaterialModel>();
                    return Content(rows.GetJsonSource());
                }

                // Paging settings built from mm are sent together with the mapped entity to
                // RequestMaterial_GetList.
                dpage = GetDataPage(mm);
                requestmat = CopyToModel<RequestMaterial, MMRequestmaterialModel>(mm);
                result = agent.InvokeServiceFunction<DataResult<DataPage>>("RequestMaterial_GetList", requestmat, dpage);
                // A service-side exception comes back in Ex and is thrown here rather than being
                // turned into an empty grid.
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                DateGridResult<RequestMaterial> dateRows = new DateGridResult<RequestMaterial>();
                // Total is taken from RecordCount for the pager. Rows are parsed from the JSON
                // text in Result.Result and then re-serialized in the grid's format.
                dateRows.Total = result.Result.RecordCount;
                dateRows.Rows = JsonConvertHelper.GetDeserialize<List<RequestMaterial>>(result.Result.Result.ToString());
                return Content(dateRows.GetJsonSource());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 供货查询界面删除，逻辑删除
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            DataResult result = new DataResult();
            // selectKey is passed to RequestMaterial_Delete exactly as posted; it is not split or
            // checked here.
            string selectkeys = Request.Form["selectKey"];
            ServiceAgent agent = GetServiceAgent();
            try
            {
                result = agent.InvokeServiceFunction<DataResult>("RequestMaterial_Delete", selectkeys);
                // The service's Msg is shown whether or not the delete succeeded.
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }

                // Renders the query page directly instead of redirecting. callBack true makes it
                // reopen with the criteria GetList stored.
                return QuestSearch(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region 预备单删除
        [HandleException]
        public ActionResult PrepairFormDel(bool? callBack)
        {
            #region 默认两天前的时间
            // Sets up the page the same way QuestSearch does, but the grid loads from
            // GetListPrepariForm and the PrepairFormDel view is used.
            MMRequestmaterialModel mode = new MMRequestmaterialModel();
            var reportHelper = new ReportHelper();
            QueryTimeRangeModel range = reportHelper.GetQueryTimeRange(-2);
            mode.BEGREQUESTDATE = range.BeginDate;
            mode.ENDREQUESTDATE = range.EndDate;
            #endregion
            if (callBack == true)
                TryGetSelectBuffer<MMRequestmaterialModel>(ref mode);

            mode.rownumbers = false;
            mode.url = "/Request/GetListPrepariForm";
            return View("PrepairFormDel", mode);
        }
        [HandleException]
        public ActionResult GetListPrepariForm(bool? callBack)
        {
            List<MMRequestmaterialModel> listHu = new List<MMRequestmaterialModel>();
            MMRequestmaterialModel mm = null;
            DataPage dpage = null;
            ServiceAgent agent = GetServiceAgent();
            RequestMaterial requestmat = null;
            DataResult<DataPage> result = null;
            try
            {
                // Follows the same flow as GetList: the select buffer is restored or stored, and
                // an empty begin date returns an empty grid without calling the service.
                mm = GetModel<MMRequestmaterialModel>();
                if (callBack == true)
                {
                    TryGetSelectBuffer<MMRequestmaterialModel>(ref mm);
                }
                else
                {
                    SetSelectBuffer<MMRequestmaterialModel>(mm);
                }
                if (String.IsNullOrEmpty(mm.BEGREQUESTDATE))
                {
                    DateGridResult<MMRequestmaterialModel> rows = new DateGridResult<MMRequestmaterialModel>();
                    rows.Total = 0;
                    rows.Rows = new List<MMRequestmaterialModel>();
                    return Content(rows.GetJsonSource());
                }

                dpage = GetDataPage(mm);
                requestmat = CopyToModel<RequestMaterial, MMRequestmaterialModel>(mm);
                //预备单状态：pf 
                requestmat.STATUSPREPAIRFORM = "pf";
                result = agent.InvokeServiceFunction<DataResult<DataPage>>("RequestMaterial_GetList", requestmat, dpage);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                DateGridResult<RequestMaterial> dateRows = new DateGridResult<RequestMaterial>();
                dateRows.Total = result.Result.RecordCount;
                dateRows.Rows = JsonConvertHelper.GetDeserialize<List<RequestMaterial>>(result.Result.Result.ToString());
                return Content(dateRows.GetJsonSource());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 预备单删除
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult DeletePrePair()
        {
            string selectkeys = Request.Form["selectKey"];
            ServiceAgent agent = GetServiceAgent();
            DataResult<ImportMessage> listHu = null;
            try
            {
                // The chosen keys go to PrepairForm_DeleteByRequest as posted. The ImportMessage
                // result carries a failure count and the row errors.
                listHu = agent.InvokeServiceFunction<DataResult<ImportMessage>>("PrepairForm_DeleteByRequest", selectkeys);
                if (listHu.Ex != null)
                {
                    throw listHu.Ex;
                }
                // Any nonzero failureNum reports the action as failed. The error values are joined
                // with no separator, so errors "X" and "Y" show as "删除失败:XY".
                if (listHu.Result.failureNum != 0)
                {
                    String deleErroMessage = "";
                    foreach (RowError error in listHu.Result.Errors)
                    {
                        deleErroMessage += error.Value;
                    }
                    SetMessage("删除失败:" + deleErroMessage);
                }
                else
                {
                    SetMessage("删除成功");
                }
                // Reopens the prepared-form page with callBack true, so the last stored criteria
                // are restored.
                return PrepairFormDel(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 新增的 单项要货 特殊要货 多条码要货函数

        #region 单项要货

        [HandleException]
        public ActionResult NewQuestSingle()
        {
            // Sets up the page like QuestSingle, plus empty work and material-sort lists. All
            // three ViewData entries hold the same empty list instance.
            MMRequestmaterialModel mm = new MMRequestmaterialModel();
            mm.CORPID = "";
            //供货产线显示，改为Ajax获得
            List<SelectListItem> list = new List<SelectListItem>();
            ViewData["ListLine"] = list;
            ViewData["ListWork"] = list;
            ViewData["ListMatSort"] = list;
            return View(mm);
        }


        [HandleException]
        public ActionResult NewSaveSingle(string JB, string CORPID,
            string CORPCODE, string LINEID,
            string LINENO, string materialid, string materialno,
            string matsort, string workid, string werksID, MMRequestmaterialModel mm)
        {

            // Same steps as Save, including the 20-character cut of JB, but the one-item list goes
            // to SaveSingleResquest instead of SaveRequest.
            DataResult<ImportMessage> listHu = null;
            ServiceAgent agent = GetServiceAgent();
            mm.CORPID = CORPID;
            mm.CORPCODE = CORPCODE;
            mm.LINEID = LINEID;
            mm.LINENO = LINENO;
            // Same rule as in Save: only the first 20 characters become MATHU. Anything after them
            // is dropped.
            mm.MATHU = JB.Length > 20 ? JB.Substring(0, 20) : JB;
            mm.MATERIALID = materialid;
            mm.MATERIALNO = materialno;
            mm.MATSORT = matsort;
            mm.WORKSTATID = workid;
            mm.WERKSID = werksID;
            try
            {
                List<MMRequestmaterialModel> item = new List<MMRequestmaterialModel>();
                item.Add(mm);
                listHu = agent.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SaveSingleResquest.ToString(), item);
                return Content(JsonConvertHelper.GetSerializes(listHu));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 供应商要货保存
        /// </summary>
        /// <param name="JB"></param>
        /// <param name="CORPID"></param>
        /// <param name="CORPCODE"></param>
        /// <param name="LINEID"></param>
        /// <param name="LINENO"></param>
        /// <param name="materialid"></param>
        /// <param name="materialno"></param>
        /// <param name="matsort"></param>
        /// <param name="workid"></param>
        /// <param name="werksID"></param>
        /// <param name="mm"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult RequestSupplier(string JB, string CORPID,
            string CORPCODE, string LINEID,
            string LINENO, string materialid, string materialno,
            string matsort, string workid, string werksID, MMRequestmaterialModel mm)
        {

            try
            {
                // As StockController.SaveH: the label goes in MATHU, the supplier (here workid) in WORKSTATIONID.
                Stock stock = new Stock();
                // JB is sent whole, without the 20-character cut used by Save and NewSaveSingle.
                // Of all the parameters, only JB and workid reach SupplyReqSAP.
                stock.MATHU = JB;
                stock.WORKSTATIONID = workid;
                DataResult<ImportMessage> result = GetServiceAgent().InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SupplyReqSAP.ToString(), stock);
                // On success the service's message is replaced with the fixed text "要货成功". A
                // failure message is passed back unchanged.
                if (result.IsSuccess) result.Msg = "要货成功";
                return Content(JsonConvertHelper.GetSerializes(result));
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        #endregion

        #region 特殊要货

        [HandleException]
        public ActionResult NewQuestSpecial()
        {

            // Same as QuestSpecial, but it renders the NewQuestSpecial view.
            MMRequestmaterialModel mm = new MMRequestmaterialModel();
            mm.CORPID = "";

            return View(mm);
        }

        #endregion

        #region 通知单要货
        [HandleException]
        public ActionResult NewQuestMore()
        {
            #region 视图结构...
            // Builds the same empty grid as QuestMore. The list the loop reads is created empty
            // just above, so the grid starts with no rows.
            int i = 0;
            #region 视图结构
            MMRequestmaterialModel mode = new MMRequestmaterialModel();//用于对象返回的对象
            RequestMaterial info = new RequestMaterial();//用于检索条件
            info.RequestMaterialList = new List<RequestMaterial>();
            mode.CORPID = "";
            DateGridResult<RequestMaterial> rows = new DateGridResult<RequestMaterial>();
            rows.Rows = new List<RequestMaterial>();
            #endregion
            #region 获得要显示的列表
            i = 1;
            foreach (RequestMaterial mod in info.RequestMaterialList)
            {
                rows.Rows.Add(new RequestMaterial()
                {
                    Seq = i,
                    MATERIALID = mod.MATERIALID,
                    MATERIALNO = mod.MATERIALNO,
                    MATHU = mod.MATHU,
                    CORPID = mod.CORPID,
                    CORPCODE = mod.CORPCODE,
                    LINEID = mod.LINEID,
                    LINENO = mod.LINENO,
                    WORKSTATID = mod.WORKSTATID,
                    WORKSTATIONNO = mod.WORKSTATIONNO,
                    DeleteAction = @"deleteMatNo('" + mod.MATHU + "')"
                });
                i++;
            }
            mode.RequestInfoList = rows.GetJsonSource();
            #endregion
            // Clears ReqR3No and gives the view empty work and material-sort lists, both the same
            // list instance.
            mode.ReqR3No = "";
            //供货工位，工序显示
            List<SelectListItem> list = new List<SelectListItem>();
            ViewData["ListWork"] = list;
            ViewData["ListMatSort"] = list;
            return View(mode);
            #endregion
        }

        /// <summary>
        /// 多条码要货保存数据
        /// </summary>
        /// <param name="RequestInfoList"></param>
        /// <returns></returns>
        [ValidateInput(false)]
        [HandleException]
        public ActionResult SaveNewMore(string RequestInfoList)
        {
            // Receives the rows as a raw JSON string instead of a bound model, deserializes them
            // to RequestMaterial and saves them all in one SaveSingleResquest call. The result
            // goes back as JSON for the caller to read, unlike SaveMore, which answers with a
            // script.
            List<RequestMaterial> list = new List<RequestMaterial>();
            try
            {
                DataResult<ImportMessage> listhu = null;
                ServiceAgent agent = GetServiceAgent();
                list = JsonConvertHelper.GetDeserialize<List<RequestMaterial>>(RequestInfoList);
                listhu = agent.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SaveSingleResquest.ToString(), list);
                return Content(JsonConvertHelper.GetSerializes(listhu));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 中转包装要货
        /// <summary>
        /// 中转包装要货
        /// </summary>
        /// <param name="Jcode"></param>
        /// <param name="mat"></param>
        /// <returns></returns>
        public ActionResult R3ReqMid(string Jcode,string mat,string mathu) 
        {
            MMRequestmaterialModel mode = new MMRequestmaterialModel();
            try
            {
                // Fills the page model from the request values: mathu becomes ReqR3No, mat becomes
                // R3MATERIALNO and Jcode becomes HIDJBARCODE.
                mode.ReqR3No = mathu;
                mode.R3MATERIALNO = mat;
                mode.HIDJBARCODE = Jcode;
                List<SelectListItem> list = new List<SelectListItem>();
                ViewData["ListWork"] = list;
                ViewData["ListMatSort"] = list;
                return View(mode);
            }
            catch(Exception)
            {
                // throw; rethrows the caught exception unchanged.
                throw;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
