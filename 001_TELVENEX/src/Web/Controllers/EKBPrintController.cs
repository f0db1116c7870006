/*
 * Serves three grid screens for self-made part forms and their print actions: normal printing,
 * reprinting on inbound, and abnormal-inbound printing with an edited quantity. Each screen action
 * builds a query model with today's date range and the URL of its data action. The grid calls that
 * data action, which saves or restores the query conditions, fetches one page through the service
 * agent and returns JSON rows. Print actions fetch records by ids, bind them into HTML templates
 * and return a landscape A5 print job whose scripts call functions on the parent page, and
 * InUpdate and NoInUpdate report success as an empty JSON string.
 */
using TELVENEX.Common.Web.Models;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.Log;
using QMFrameWork.WebUI.DataSource;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace TELVENEX.Web.Controllers
{
    /// <summary>
    /// 二车间领料管理——自制件领料单清单打印
    /// </summary>
    public class EKBPrintController : Common.Web.Controllers.QController
    {
        #region 页面初始化
        /// <summary>
        /// 页面初始化（查询）
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 页面初始化（查询）
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult EKBPrintList(bool? callBack)
        {
            EKBHomemadeModel model = new EKBHomemadeModel();//查询条件绑定

            // With callBack true the stored conditions are restored first, but both dates below
            // are still overwritten afterwards, so a restored range always comes back as today to
            // today.
            if (callBack == true)
            {
                this.TryGetSelectBuffer(ref model);//设置上次查询条件
            }
            model.REQUIREDATEBEGIN = DateTime.Now.ToString("yyyy-MM-dd");
            model.REQUIREDATEEND = DateTime.Now.ToString("yyyy-MM-dd");
            model.rownumbers = false;//显示序列号
            // The grid in the view loads its rows from this URL, which is the GetList action
            // below.
            model.url = "/EKBPrint/GetList";
            return View("EKBPrintList", model);
        }

        /// <summary>
        /// 取得查询数据
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            try
            {
                EKBHomemadeModel model = this.GetModel<EKBHomemadeModel>();
                // When all six filters are empty, an empty grid page is returned without calling
                // the service. Because EKBPrintList fills both dates, this happens only when the
                // posted request leaves them empty.
                if (string.IsNullOrEmpty(model.CORPID) && string.IsNullOrEmpty(model.WERKSID) && string.IsNullOrEmpty(model.MATERIALID) && string.IsNullOrEmpty(model.SENDPLACEID) && string.IsNullOrEmpty(model.REQUIREDATEBEGIN) && string.IsNullOrEmpty(model.REQUIREDATEEND))
                {
                    DateGridResult<EKBHomemade> ret = new DateGridResult<EKBHomemade>();
                    ret.Total = 0;
                    ret.Rows = new List<EKBHomemade>();
                    return Content(ret.GetJsonSource());
                }
                // On callBack the stored conditions replace the posted ones; otherwise the posted
                // ones are stored for the next callBack. The empty check above ran on the posted
                // values, not on the restored ones.
                if (callBack == true)
                {
                    this.TryGetSelectBuffer(ref model);//设置上次查询条件
                }
                else
                {
                    this.SetSelectBuffer(model);//保存当前查询条件
                }
                // Paging values are taken from the model before it is copied into the entity that
                // is sent to the service.
                DataPage dataPage = this.GetDataPage(model);
                EKBHomemade businessEntity = this.CopyToModel<EKBHomemade, EKBHomemadeModel>(model);
                ServiceAgent agent = this.GetServiceAgent();//调用服务
                //如果没有登录会话，webapi会返回500错误
                DataResult<DataPage> result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.PrintPURCHASEFORM_List.ToString(), businessEntity, dataPage);
                // A failure inside the service comes back in result.Ex rather than as a thrown
                // exception, so it is rethrown here.
                if (result.Ex != null)
                {
                    throw result.Ex;//如果发生异常则抛出
                }
                DateGridResult<EKBHomemade> dg = new DateGridResult<EKBHomemade>();
                dg.Total = result.Result.RecordCount;
                // result.Result.Result holds the page's rows as JSON text. It is deserialized into
                // entities and serialized again together with RecordCount in the grid's format.
                dg.Rows = JsonConvertHelper.GetDeserialize<List<EKBHomemade>>(result.Result.Result.ToString());
                return Content(dg.GetJsonSource());//显示I层返回的值
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 自动打印
        /// <summary>
        /// 自动打印
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult EKBAutoPrint(string ids)
        {
            ServiceAgent agent = this.GetServiceAgent();
            string prepairFormId = ids;

            PrintInfoModel info = new PrintInfoModel();
            // PrintController is created as a plain object and used only for templates, binding
            // and building the print result.
            PrintController print = new PrintController();
            List<EKBHomemade> iemsList = new List<EKBHomemade>();
            try
            {
                // The job is A5 landscape with zero margins. The success script alerts, reloads
                // the parent list at page 1 and closes its progress indicator, while the failure
                // script alerts and only closes the indicator.
                info.PageName = "A5";
                info.PrintAction = PrintActionMode.Print;
                info.PrintOrient = PageOrient.Landscape;
                info.CallBackFunction = "alert('打印成功！');parent.List(1);parent._closeProgress();";
                info.FailCallBackFunction = "alert('打印失败！');parent._closeProgress();";
                info.Top = "0"; info.Left = "0"; info.Right = "0"; info.Bottom = "0";
                // The main template is added once, before the loop, so only the first page carries
                // it.
                string viewResult = print.GetPrintTemplate("EKBPrintList", "main");
                // ids is passed to the service as one string. Each returned record is printed on
                // its own page, and an empty result gives a job with no content.
                iemsList = agent.InvokeServiceFunction<List<EKBHomemade>>(BusService.PiringEKBPrintList.ToString(), prepairFormId);
                foreach (EKBHomemade items in iemsList)
                {
                    // A fresh unbound copy of the detail template is taken for each record,
                    // because the bound result replaces tableList.
                    string tableList = print.GetPrintTemplate("EKBPrintList", "table_detail");   //取出界面中的模板 
                    tableList = print.BingInfoToTemplate<EKBHomemade>(tableList, items);   // 将最终对象中的值绑定到模板中 
                    viewResult = viewResult + tableList;
                    info.AddContent(viewResult);//注意：将内容绑定到model
                    // Three Code 128 barcodes of the record's form id are placed at fixed
                    // positions, all the same size, after this page's content and before
                    // AddNewPage.
                    info.AddBarCode(45, 10, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddBarCode(85, 67, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddBarCode(155, 67, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddNewPage();
                    // Cleared so that the next page starts with its detail table only.
                    viewResult = string.Empty;
                }
                return print.PrintHtml(info);
            }
            catch (Exception e)
            {
                // The close script is written straight into the response before DealException
                // builds the result, and the error message gets the prefix "data - ".
                Response.Write("<script>parent._closeProgress();</script>");//防止SERVER未响应
                return print.DealException(new Exception("data - " + e.Message));
            }
        }
        #endregion

        #region 自制件领料单成品出库重打
        /// <summary>
        /// 页面初始化（查询）
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult HMatInList(bool? callBack)
        {
            // Same setup as EKBPrintList, but with its own model type and with GetHMatInList as
            // the data URL.
            EKBAgainPrintModel model = new EKBAgainPrintModel();//查询条件绑定

            if (callBack == true)
            {
                this.TryGetSelectBuffer(ref model);//设置上次查询条件
            }
            model.REQUIREDATEBEGIN = DateTime.Now.ToString("yyyy-MM-dd");
            model.REQUIREDATEEND = DateTime.Now.ToString("yyyy-MM-dd");
            model.rownumbers = false;//显示序列号
            model.url = "/EKBPrint/GetHMatInList";
            return View("HMatInList", model);
        }

        /// <summary>
        /// 取得查询数据
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetHMatInList(bool? callBack)
        {
            try
            {
                EKBAgainPrintModel model = this.GetModel<EKBAgainPrintModel>();
                // Same empty-filter shortcut as GetList; the grid rows are typed as EKBHomemade on
                // this screen too.
                if (string.IsNullOrEmpty(model.CORPID) && string.IsNullOrEmpty(model.WERKSID) && string.IsNullOrEmpty(model.MATERIALID) && string.IsNullOrEmpty(model.SENDPLACEID) && string.IsNullOrEmpty(model.REQUIREDATEBEGIN) && string.IsNullOrEmpty(model.REQUIREDATEEND))
                {
                    DateGridResult<EKBHomemade> ret = new DateGridResult<EKBHomemade>();
                    ret.Total = 0;
                    ret.Rows = new List<EKBHomemade>();
                    return Content(ret.GetJsonSource());
                }
                if (callBack == true)
                {
                    this.TryGetSelectBuffer(ref model);//设置上次查询条件
                }
                else
                {
                    this.SetSelectBuffer(model);//保存当前查询条件
                }
                DataPage dataPage = this.GetDataPage(model);
                EKBHomemade businessEntity = this.CopyToModel<EKBHomemade, EKBAgainPrintModel>(model);
                // Set after the copy so that restored conditions can't change it. The same
                // PrintEKBIn_List query is used by GetHMatNoInList with OUT.
                businessEntity.INOUT = "IN";
                ServiceAgent agent = this.GetServiceAgent();//调用服务
                //如果没有登录会话，webapi会返回500错误
                DataResult<DataPage> result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.PrintEKBIn_List.ToString(), businessEntity, dataPage);
                if (result.Ex != null)
                {
                    throw result.Ex;//如果发生异常则抛出
                }
                DateGridResult<EKBHomemade> dg = new DateGridResult<EKBHomemade>();
                dg.Total = result.Result.RecordCount;
                dg.Rows = JsonConvertHelper.GetDeserialize<List<EKBHomemade>>(result.Result.Result.ToString());
                return Content(dg.GetJsonSource());//显示I层返回的值
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 自动打印
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult EKBHMatInPrint(string ids)
        {
            ServiceAgent agent = this.GetServiceAgent();
            string prepairFormId = ids;

            PrintInfoModel info = new PrintInfoModel();
            PrintController print = new PrintController();
            List<EKBHomemade> iemsList = new List<EKBHomemade>();
            try
            {
                info.PageName = "A5";
                info.PrintAction = PrintActionMode.Print;
                info.PrintOrient = PageOrient.Landscape;
                // Unlike EKBAutoPrint, no alert is shown; on success the parent's InUpdate
                // function runs before the list reloads at page 1.
                info.CallBackFunction = "parent.InUpdate();parent.List(1);parent._closeProgress();";
                info.FailCallBackFunction = "parent._closeProgress();";
                info.Top = "0"; info.Left = "0"; info.Right = "0"; info.Bottom = "0";
                string viewResult = print.GetPrintTemplate("EKBPrintList", "main");
                // Records come from EKBInReprint; the templates, page layout and barcodes are the
                // same as in EKBAutoPrint.
                iemsList = agent.InvokeServiceFunction<List<EKBHomemade>>(BusService.EKBInReprint.ToString(), prepairFormId);
                foreach (EKBHomemade items in iemsList)
                {
                    string tableList = print.GetPrintTemplate("EKBPrintList", "table_detail");   //取出界面中的模板 
                    tableList = print.BingInfoToTemplate<EKBHomemade>(tableList, items);   // 将最终对象中的值绑定到模板中 
                    viewResult = viewResult + tableList;
                    info.AddContent(viewResult);//注意：将内容绑定到model
                    info.AddBarCode(45, 10, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddBarCode(85, 67, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddBarCode(155, 67, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddNewPage();
                    viewResult = string.Empty;
                }
                return print.PrintHtml(info);
            }
            catch (Exception e)
            {
                Response.Write("<script>parent._closeProgress();</script>");//防止SERVER未响应
                return print.DealException(new Exception("data - " + e.Message));
            }
        }
        #endregion

        #region 自制件领料单非正常成品入库打印
        /// <summary>
        /// 页面初始化（查询）
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult HMatNoInList(bool? callBack)
        {
            // Model for the abnormal-inbound screen, whose grid loads from GetHMatNoInList.
            EKBAgainNoPrintModel model = new EKBAgainNoPrintModel();//查询条件绑定

            if (callBack == true)
            {
                this.TryGetSelectBuffer(ref model);//设置上次查询条件
            }
            model.REQUIREDATEBEGIN = DateTime.Now.ToString("yyyy-MM-dd");
            model.REQUIREDATEEND = DateTime.Now.ToString("yyyy-MM-dd");
            model.rownumbers = false;//显示序列号
            model.url = "/EKBPrint/GetHMatNoInList";
            return View("HMatNoInList", model);
        }

        /// <summary>
        /// 取得查询数据
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetHMatNoInList(bool? callBack)
        {
            try
            {
                EKBAgainNoPrintModel model = this.GetModel<EKBAgainNoPrintModel>();
                if (string.IsNullOrEmpty(model.CORPID) && string.IsNullOrEmpty(model.WERKSID) && string.IsNullOrEmpty(model.MATERIALID) && string.IsNullOrEmpty(model.SENDPLACEID) && string.IsNullOrEmpty(model.REQUIREDATEBEGIN) && string.IsNullOrEmpty(model.REQUIREDATEEND))
                {
                    DateGridResult<EKBHomemade> ret = new DateGridResult<EKBHomemade>();
                    ret.Total = 0;
                    ret.Rows = new List<EKBHomemade>();
                    return Content(ret.GetJsonSource());
                }
                if (callBack == true)
                {
                    this.TryGetSelectBuffer(ref model);//设置上次查询条件
                }
                else
                {
                    this.SetSelectBuffer(model);//保存当前查询条件
                }
                DataPage dataPage = this.GetDataPage(model);
                EKBHomemade businessEntity = this.CopyToModel<EKBHomemade, EKBAgainNoPrintModel>(model);
                // OUT separates this screen's query from GetHMatInList's, which sends IN to the
                // same service function.
                businessEntity.INOUT = "OUT";
                ServiceAgent agent = this.GetServiceAgent();//调用服务
                //如果没有登录会话，webapi会返回500错误
                DataResult<DataPage> result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.PrintEKBIn_List.ToString(), businessEntity, dataPage);
                if (result.Ex != null)
                {
                    throw result.Ex;//如果发生异常则抛出
                }
                DateGridResult<EKBHomemade> dg = new DateGridResult<EKBHomemade>();
                dg.Total = result.Result.RecordCount;
                dg.Rows = JsonConvertHelper.GetDeserialize<List<EKBHomemade>>(result.Result.Result.ToString());
                return Content(dg.GetJsonSource());//显示I层返回的值
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 换算界面
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult NoInNum()
        {
            // The form id arrives in the type request parameter and is kept in IDS, and the form's
            // current CONTENT from PrintPrepirFormSelect is passed to the view.
            EKBAgainPrintModel model = new EKBAgainPrintModel();
            ServiceAgent agent = this.GetServiceAgent();
            string ids = Request.Params["type"];
            model.IDS = ids;
            PrepairForm items = new PrepairForm();
            items = agent.InvokeServiceFunction<PrepairForm>(BusService.PrintPrepirFormSelect.ToString(), ids);
            model.CONTENT = items.CONTENT;
            return View(model);
        }
        /// <summary>
        /// 自动打印
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult UpdateNumPrint(string ids,string content)
        {
            ServiceAgent agent = this.GetServiceAgent();
            string prepairFormId = ids;

            PrintInfoModel info = new PrintInfoModel();
            PrintController print = new PrintController();
            List<EKBHomemade> iemsList = new List<EKBHomemade>();
            try
            {
               
                info.PageName = "A5";
                info.PrintAction = PrintActionMode.Print;
                info.PrintOrient = PageOrient.Landscape;
                // On success the parent's NoInUpdate function runs, then the list reloads at page
                // 1.
                info.CallBackFunction = "parent.NoInUpdate();parent.List(1);parent._closeProgress();";
                info.FailCallBackFunction = "parent._closeProgress();";
                info.Top = "0"; info.Left = "0"; info.Right = "0"; info.Bottom = "0";
                string viewResult = print.GetPrintTemplate("EKBPrintList", "main");
                iemsList = agent.InvokeServiceFunction<List<EKBHomemade>>(BusService.EKBInReprint.ToString(), prepairFormId);
                foreach (EKBHomemade items in iemsList)
                {
                    string tableList = print.GetPrintTemplate("EKBPrintList", "table_detail");   //取出界面中的模板 
                    // content is parsed once for each record. A value of 5 sets MATCOUNT to 5 on
                    // every printed copy, -1 keeps the service's quantity, and null counts as 0.
                    // Non-numeric text throws FormatException, which the catch below handles.
                    if (Convert.ToInt32(content) >= 0)
                    {
                        items.MATCOUNT = Convert.ToInt32(content);
                    }
                    tableList = print.BingInfoToTemplate<EKBHomemade>(tableList, items);   // 将最终对象中的值绑定到模板中 
                    viewResult = viewResult + tableList;
                    info.AddContent(viewResult);//注意：将内容绑定到model
                    info.AddBarCode(45, 10, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddBarCode(85, 67, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddBarCode(155, 67, 66, 13, "128Auto", items.PREPAIRFORMID);
                    info.AddNewPage();
                    viewResult = string.Empty;
                }
                return print.PrintHtml(info);
            }
            catch (Exception e)
            {
                // As in the other print actions, the progress indicator is closed before
                // DealException handles the failure.
                Response.Write("<script>parent._closeProgress();</script>");
                return print.DealException(new Exception("data - " + e.Message));
            }
        }

        /// <summary>
        /// Sends the quantity in content for the forms in ids and reports success as an empty JSON
        /// string. A negative content skips the service and leaves result at 0, so the answer is
        /// "Error", and the service must return a count above 0 for success. Exceptions, including
        /// those from non-numeric content, are returned as their message instead of being thrown.
        /// </summary>
        public ActionResult NoInUpdate(string ids,string content)
        {
            ServiceAgent agent = this.GetServiceAgent();//调用服务
            int result = 0;
            try
            {
                if (Convert.ToInt32(content) >= 0)
                {
                    result = agent.InvokeServiceFunction<int>(BusService.EKBInReprintFixNum.ToString(), ids, content);//错误时抛出
                }
                if (result > 0)
                {
                    return Json("");
                }
                else
                {
                    return Json("Error");
                }
               
            }
            catch (Exception ex)
            {
                return Json(ex.Message);

            }
        }
        /// <summary>
        /// 自动修改
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public ActionResult InUpdate(string ids)
        {
            ServiceAgent agent = this.GetServiceAgent();
            DataResult<bool> model = new DataResult<bool>();//调用服务
            try
            {
                // A non-null Ex and a false Result both give "Error". Only a true Result gives the
                // empty string that means success, and a thrown exception returns its message.
                model = agent.InvokeServiceFunction<DataResult<bool>>(BusService.EKBInReprintFix.ToString(), ids);//错误时抛出
                if (model.Ex != null)
                {
                    return Json("Error");
                }
                else
                {
                    if (model.Result == true)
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
                return Json(ex.Message);

            }
        }


        #endregion


    }
}
