/*
 * Serves the print screen for kanban send forms: a grid of unprinted forms, direct-print HTML
 * built from server-side templates, and calls that mark forms as printed. List renders the grid
 * view and points it at GetList, which loads one page of forms from PrintService and returns it as
 * grid JSON. AutoPrint and AutoPrintMoSonSendForm take a colon-separated "ids" query value, fetch
 * each form's header and detail rows, bind them into template fragments, and hand the concatenated
 * HTML to PrintController. The print callbacks name parent-page functions to run after printing;
 * SendFromPrintNewUpdate and SendFromCarPrintNewUpdate update forms through the service.
 * ShowDetail and GetListShowDetail show one form's parent/child detail rows.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.PLP.Web.Models.Print;
using TELVENEX.ServicesAgent;
using TELVENEX.PLP.Entity.Print;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Common.Web.Models;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.PLP.Web.Controllers
{
    ///<summary>
    /// 备货看板备货单打印
    ///</summary>
    public class PrintSendFormNewController : TELVENEX.Common.Web.Controllers.QController
    {
        /// <summary>
        /// Renders the list page; when callBack is true the filter saved earlier in the select
        /// buffer replaces the one read from the request, so returning to the page keeps the
        /// previous search.
        /// </summary>
        public ActionResult List(bool? callBack)
        {
            RepSendFormModel model = GetModel<RepSendFormModel>();
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer(ref model);
            }
            // The grid loads its rows from GetList and shows no row-number column.
            model.rownumbers = false;
            model.url = "/PrintSendFormNew/GetList";
            return View("List", model);
        }

        /// <summary>
        /// Returns one page of forms as grid JSON with the record count as Total and the
        /// deserialized rows as Rows.
        /// </summary>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<RepSendFormModel> list = new List<RepSendFormModel>();
            RepSendFormModel filter = null;
            DataPage page = null;
            ServiceAgent agent = GetServiceAgent();
            RepSendFormInfo model = null;
            DataResult<DataPage> dataResult = null;

            try
            {
                filter = GetModel<RepSendFormModel>();
                // Set before the buffer step, so a fresh search always asks only for forms whose
                // PRINTFLAG is "0".
                filter.PRINTFLAG = "0";
                // Any callBack value, including false, restores the buffered filter; with no
                // callBack the current filter is saved for the next callback.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer(ref filter);
                }
                else
                {
                    SetSelectBuffer(filter);
                }
                // The paging info is taken from the filter before it is copied into the service
                // entity.
                page = GetDataPage(filter);
                model = CopyToModel<RepSendFormInfo, RepSendFormModel>(filter);
                dataResult = agent.InvokeServiceFunction<DataResult<DataPage>>(Enum.GetName(typeof(PrintService), PrintService.SendFormNewList), model, page);
                // The service reports failure inside the result rather than by throwing, so the
                // exception is rethrown here and handled by HandleException.
                if (dataResult.Ex != null) throw dataResult.Ex;

                DateGridResult<RepSendFormInfo> temp = new DateGridResult<RepSendFormInfo>();
                temp.Total = dataResult.Result.RecordCount;
                // Result.Result is deserialized from its string form, so the service must return
                // the page rows as a JSON array of RepSendFormInfo.
                temp.Rows = JsonConvertHelper.GetDeserialize<List<RepSendFormInfo>>(dataResult.Result.Result.ToString());

                return Content(temp.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one A4 direct-print job holding every requested form, each as header, table head,
        /// one detail row per item and table foot.
        /// </summary>
        [HandleException]
        public ActionResult AutoPrint()
        {
            string printCategoy = "看板上线送货清单";
            ServiceAgent agent = GetServiceAgent();
            string ids = Request.QueryString["ids"];
            // Ids are colon-separated and empty entries are dropped, so "12::15:" yields two
            // forms, 12 and 15.
            string[] idArray = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            RepSendFormInfo model = new RepSendFormInfo();

            PrintInfoModel info = new PrintInfoModel();
            PrintController controller = new PrintController();
            try
            {
                info.PageName = TELVENEX.Common.Web.Models.PageType.A4.ToString();
                info.PrintAction = PrintActionMode.DirectPrint;
                // After a successful print the parent page runs SendFromPrintNewUpdate, reloads
                // the list and closes the progress indicator; on failure it only closes the
                // progress indicator.
                info.CallBackFunction = "parent.SendFromPrintNewUpdate();parent.List(1);parent._closeProgress();";
                info.FailCallBackFunction = "parent._closeProgress();";
                // Margins are passed as strings; this job uses a left margin of 1 and zero on the
                // other sides.
                info.Top = "0";
                info.Left = "1";
                info.Right = "0";
                info.Bottom = "0";
                string mainStr = string.Empty;
                // The stylesheet fragment is added once at the start, not per form.
                string css = controller.GetPrintTemplate("RepSendFormNew", "css");
                mainStr += css;

                string cont = string.Empty;
                for (int i = 0; i < idArray.Length; i++)
                {
                    string id = idArray[i];
                    // A fresh copy of each template is fetched before binding, because
                    // BingInfoToTemplate returns a filled copy rather than keeping a reusable
                    // pattern.
                    cont = controller.GetPrintTemplate("RepSendFormNew", "main");
                    // GetPrintModel supplies the header fields of one form, and GetSendFormDetail
                    // supplies its item rows.
                    model = agent.InvokeServiceFunction<RepSendFormInfo>(Enum.GetName(typeof(PrintService), PrintService.GetPrintModel), id);
                    cont = controller.BingInfoToTemplate<RepSendFormInfo>(cont, model);

                    //表头
                    string table_head = controller.GetPrintTemplate("RepSendFormNew", "table_head");
                    cont += table_head;

                    List<RepSendFormInfo> ms = new List<RepSendFormInfo>();

                    int numIndex = 0;
                    ms = agent.InvokeServiceFunction<List<RepSendFormInfo>>(Enum.GetName(typeof(PrintService), PrintService.GetSendFormDetail), id);
                    for (int j = 0; j < ms.Count; j++)
                    {
                        numIndex++;
                        RepSendFormInfo single = ms[j];
                        string table_detail = controller.GetPrintTemplate("RepSendFormNew", "table_detail");
                        table_detail = controller.BingInfoToTemplate<RepSendFormInfo>(table_detail, single);
                        cont += table_detail;
                    }

                    string table_foot = string.Empty;
                    table_foot = controller.GetPrintTemplate("RepSendFormNew", "table_foot");
                    cont += table_foot;

                    mainStr += cont;
                    // Three line breaks separate consecutive forms inside the single content
                    // block.
                    mainStr += "<br /><br /><br />";
                }
                // All forms go in as one content block, so page breaks between forms come only
                // from the printed flow.
                info.AddContent(mainStr);
                return controller.PrintHtml(info);
            }
            catch (Exception ex)
            {
                // The script is written into the response so the parent page's progress indicator
                // closes even though the print job failed.
                Response.Write("<script>parent._closeProgress();</script>");
                return controller.DealException(new Exception("data - " + ex.Message));
            }
        }

        /// <summary>
        /// Asks the service to update the given forms after a print and returns an empty JSON
        /// string on success and "Error" when the result carries an exception or is false.
        /// </summary>
        public ActionResult SendFromPrintNewUpdate(string ids)
        {
            ServiceAgent agent = GetServiceAgent();
            DataResult<bool> result = new DataResult<bool>();

            try
            {
                result = agent.InvokeServiceFunction<DataResult<bool>>(Enum.GetName(typeof(PrintService), PrintService.SendFormNewUpdate),ids);
                if (result.Ex != null)
                {
                    // Callers only check for an empty string, so the service exception detail is
                    // not passed on here.
                    return Json("Error");
                }
                if (result.Result == true)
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
                // A failure of the call itself returns the full exception text instead of "Error".
                return Json(ex.ToString());
            }
        }

        /// <summary>
        /// Prints up to three sections in one job: the send forms, then the parent/child cart
        /// section, then the container section, each started on a new page.
        /// </summary>
        [HandleException]
        public ActionResult AutoPrintMoSonSendForm()
        {
            string printCategoy = "子母车备货单打印";
            ServiceAgent agent = GetServiceAgent();
            string ids = Request.QueryString["ids"];
            string[] idArray = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            RepSendFormInfo model = new RepSendFormInfo();

            PrintInfoModel info = new PrintInfoModel();
            PrintController controller = new PrintController();
            try
            {
                info.PageName = TELVENEX.Common.Web.Models.PageType.A4.ToString();
                info.PrintAction = PrintActionMode.DirectPrint;
                // The success callback runs SendFromCarPrintNewUpdate on the parent page rather
                // than SendFromPrintNewUpdate.
                info.CallBackFunction = "parent.SendFromCarPrintNewUpdate();parent.List(1);parent._closeProgress();";
                info.FailCallBackFunction = "parent._closeProgress();";
                // Margins here are 8 top and bottom and 2 left and right, wider than in AutoPrint.
                info.Top = "8";
                info.Left = "2";
                info.Right = "2";
                info.Bottom = "8";
                string mainStr = string.Empty;
                string css = controller.GetPrintTemplate("RepSendFormNew", "css");
                mainStr += css;

                string cont = string.Empty;
                // ms is reassigned for every form, so after the loop it holds only the last form's
                // detail rows.
                List<RepSendFormInfo> ms = new List<RepSendFormInfo>();
                for (int i = 0; i < idArray.Length; i++)
                {
                    string id = idArray[i];
                    cont = controller.GetPrintTemplate("RepSendFormNew", "main");
                    model = agent.InvokeServiceFunction<RepSendFormInfo>(Enum.GetName(typeof(PrintService), PrintService.GetPrintModel), id);
                    cont = controller.BingInfoToTemplate<RepSendFormInfo>(cont, model);

                    //表头
                    string table_head = controller.GetPrintTemplate("RepSendFormNew", "table_head");
                    cont += table_head;


                    int numIndex = 0;
                    ms = agent.InvokeServiceFunction<List<RepSendFormInfo>>(Enum.GetName(typeof(PrintService), PrintService.GetSendFormDetail), id);
                    for (int j = 0; j < ms.Count; j++)
                    {
                        numIndex++;
                        RepSendFormInfo single = ms[j];
                        string table_detail = controller.GetPrintTemplate("RepSendFormNew", "table_detail");
                        table_detail = controller.BingInfoToTemplate<RepSendFormInfo>(table_detail, single);
                        cont += table_detail;
                    }
                    string table_foot = string.Empty;
                    table_foot = controller.GetPrintTemplate("RepSendFormNew", "table_foot");
                    cont += table_foot;

                    mainStr += cont;
                    // Five line breaks separate forms in this job, against three in AutoPrint.
                    mainStr += "<br /><br /><br /><br /><br />";

                }
                info.AddContent(mainStr);
                // The new page makes the cart section start on its own page after the send forms.
                info.AddNewPage();

                // The parent/child section prints when any of the forms has cart rows.
                if (Array.Exists(idArray, x => agent.InvokeServiceFunction<List<RepSendFormInfo>>(Enum.GetName(typeof(PrintService), PrintService.GetMoSonSendFormDetail), x).Count > 0))
                {
                    // These settings are reassigned on the same info object that already holds the
                    // first section.
                    info.PageName = TELVENEX.Common.Web.Models.PageType.A4.ToString();
                    info.PrintAction = PrintActionMode.DirectPrint;
                    info.Top = "8";
                    info.Left = "2";
                    info.Right = "2";
                    info.Bottom = "8";
                    string mainStr2 = string.Empty;
                    string css2 = controller.GetPrintTemplate("MotherSonSendForm", "css");
                    mainStr2 += css2;

                    string cont2 = string.Empty;
                    for (int i = 0; i < idArray.Length; i++)
                    {
                        string id = idArray[i];
                        // Each form appears in this section even if it has no cart rows itself,
                        // giving a header and empty table for that form.
                        cont2 = controller.GetPrintTemplate("MotherSonSendForm", "main");
                        model = agent.InvokeServiceFunction<RepSendFormInfo>(Enum.GetName(typeof(PrintService), PrintService.GetPrintModel), id);
                        cont2 = controller.BingInfoToTemplate<RepSendFormInfo>(cont2, model);

                        //表头
                        string table_head = controller.GetPrintTemplate("MotherSonSendForm", "table_head");
                        cont2 += table_head;

                        List<RepSendFormInfo> ms2 = new List<RepSendFormInfo>();
                        int numIndex = 0;
                        // The cart rows come from GetMoSonSendFormDetail, the same call used by
                        // the test above, so each form with rows is fetched twice.
                        ms2 = agent.InvokeServiceFunction<List<RepSendFormInfo>>(Enum.GetName(typeof(PrintService), PrintService.GetMoSonSendFormDetail), id);
                        for (int j = 0; j < ms2.Count; j++)
                        {
                            numIndex++;
                            RepSendFormInfo single = ms2[j];
                            string table_detail = controller.GetPrintTemplate("MotherSonSendForm", "table_detail");
                            table_detail = controller.BingInfoToTemplate<RepSendFormInfo>(table_detail, single);
                            cont2 += table_detail;
                        }
                        string table_foot = string.Empty;
                        table_foot = controller.GetPrintTemplate("MotherSonSendForm", "table_foot");
                        cont2 += table_foot;

                        mainStr2 += cont2;
                        mainStr2 += "<br /><br /><br /><br /><br />";

                    }
                    info.AddContent(mainStr2);
                    info.AddNewPage();
                }

                //加上料箱
                info.PageName = TELVENEX.Common.Web.Models.PageType.A4.ToString();
                info.PrintAction = PrintActionMode.DirectPrint;
                // Landscape is set only now, just before the container content is added.
                info.PrintOrient = PageOrient.Landscape;
                info.Top = "8";
                info.Left = "2";
                info.Right = "2";
                info.Bottom = "8";
                string mainStr3 = string.Empty;
                string css3 = controller.GetPrintTemplate("LiaoXiangPrint", "css");
                mainStr3 += css3;

                string cont3 = string.Empty;

                for (int i = 0; i < idArray.Length; i++)
                {
                    string id = idArray[i];
                    cont3 = controller.GetPrintTemplate("LiaoXiangPrint", "main");
                    model = agent.InvokeServiceFunction<RepSendFormInfo>(Enum.GetName(typeof(PrintService), PrintService.GetPrintModel), id);
                    cont3 = controller.BingInfoToTemplate<RepSendFormInfo>(cont3, model);

                    //表头
                    string table_head = controller.GetPrintTemplate("LiaoXiangPrint", "table_head");
                    cont3 += table_head;

                    List<RepSendFormInfo> ms3 = new List<RepSendFormInfo>();
                    int numIndex = 0;
                    // Container rows come from GetLiaoXiangSendFormDetail.
                    ms3 = agent.InvokeServiceFunction<List<RepSendFormInfo>>(Enum.GetName(typeof(PrintService), PrintService.GetLiaoXiangSendFormDetail), id);
                    for (int j = 0; j < ms3.Count; j++)
                    {
                        numIndex++;
                        RepSendFormInfo single = ms3[j];
                        string table_detail = controller.GetPrintTemplate("LiaoXiangPrint", "table_detail");
                        table_detail = controller.BingInfoToTemplate<RepSendFormInfo>(table_detail, single);
                        cont3 += table_detail;
                    }
                    string table_foot = string.Empty;
                    table_foot = controller.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                    cont3 += table_foot;

                    mainStr3 += cont3;
                    // Unlike the cart section, each form is tested on its own here.
                    if (ms3.Count > 0)
                    {
                        mainStr3 += "<br /><br /><br /><br /><br />";
                    }
                    else
                    {
                        // A form with no container rows is left out of the container section.
                        mainStr3 = mainStr3.Substring(0, mainStr3.Length - cont3.Length);
                    }

                }

                // The string still equals the stylesheet alone only when no form had container
                // rows; in that case neither the section nor the update below happens.
                if (mainStr3 != css3)
                {
                    info.AddContent(mainStr3);

                    DataResult<bool> result = new DataResult<bool>();
                    // MoSonSendFormNewUpdate receives the raw colon-separated ids string and runs
                    // before the print job is returned; if it reports an exception the catch block
                    // turns the whole request into an error page and no print job is sent.
                    result = agent.InvokeServiceFunction<DataResult<bool>>(Enum.GetName(typeof(PrintService), PrintService.MoSonSendFormNewUpdate), ids);
                    if (result.Ex != null)
                    {
                        throw result.Ex;
                    }
                }

                // The job sent to the browser includes whichever sections were added above.
                return controller.PrintHtml(info);
            }
            catch (Exception ex)
            {
                Response.Write("<script>parent._closeProgress();</script>");
                return controller.DealException(new Exception("data - " + ex.Message));
            }
        }

        /// <summary>
        /// Calls the same SendFormNewUpdate service as SendFromPrintNewUpdate with the same return
        /// values: an empty string on success, "Error" on a failed result, or the exception text.
        /// </summary>
        public ActionResult SendFromCarPrintNewUpdate(string ids)
        {
            ServiceAgent agent = GetServiceAgent();
            DataResult<bool> result = new DataResult<bool>();

            try
            {
                result = agent.InvokeServiceFunction<DataResult<bool>>(Enum.GetName(typeof(PrintService), PrintService.SendFormNewUpdate), ids);
                if (result.Ex != null)
                {
                    return Json("Error");
                }
                if (result.Result == true)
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
                // MVC's Json without JsonRequestBehavior.AllowGet refuses GET requests, so this
                // action and SendFromPrintNewUpdate must be called with POST.
                return Json(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the header of one form, taken from the formIndex query value, with a grid of its
        /// parent/child detail rows.
        /// </summary>
        [HandleException]
        public ActionResult ShowDetail(bool? callBack)
        {
            string GroupName = "";
            List<string> authority = new List<string>();
            // Anonymous users keep an empty permission list; otherwise the permissions for
            // "Print.SendForm" are looked up by the user's identity name.
            if (this.HttpContext.User.Identity.IsAuthenticated)
            {
                GroupName = this.HttpContext.User.Identity.Name;
            }
            if (GroupName != "" && GroupName != null)
            {
                authority = TELVENEX.PLP.Web.Helpers.Const.GetPermissions(GroupName, "Print.SendForm");
            }
            ViewData["authority"] = authority;

            RepSendFormDetailModel model = new RepSendFormDetailModel();
            ServiceAgent agent = GetServiceAgent();

            string formIndex = Request.QueryString["formIndex"];
            // The form header is loaded before the buffer step, so the header fields set below
            // always come from the service, not from a saved filter.
            RepSendFormInfo m = agent.InvokeServiceFunction<RepSendFormInfo>(Enum.GetName(typeof(PrintService), PrintService.GetPrintModel), formIndex);
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer(ref model);
            }

            model.FORMINDEX = formIndex;
            model.LINENO = m.LINENO;
            model.REQUESTUSERNO = m.REQUESTUSERNO;
            model.SUBMIDATE = m.SUBMITDATE;
            model.LABELQTY = m.LABELQTY;

            // The form index is passed in the grid URL because GetListShowDetail reads it from its
            // own query string.
            string url = "/PrintSendFormNew/GetListShowDetail?formIndex=" + formIndex;
            model.url = url;
            // Paging is off because GetListShowDetail returns every row of the form and sets no
            // Total.
            model.pagination = false;
            model.checkbox = false;
            return View("ShowDetail", model);
        }

        /// <summary>
        /// Returns one form's parent/child detail rows as grid JSON; the query-string formIndex
        /// alone selects the rows.
        /// </summary>
        public ActionResult GetListShowDetail(bool? callBack)
        {
            List<RepSendFormDetailModel> list = new List<RepSendFormDetailModel>();
            RepSendFormDetailModel filter = null;
            ServiceAgent agent = GetServiceAgent();
            RepSendFormInfo model = null;
          
            try
            {
                string formIndex = Request.QueryString["formIndex"];
                filter = GetModel<RepSendFormDetailModel>();
                // As in GetList, a present callBack restores the buffered filter and an absent one
                // stores the current filter.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer(ref filter);
                }
                else
                {
                    SetSelectBuffer(filter);
                }
                
                model = CopyToModel<RepSendFormInfo, RepSendFormDetailModel>(filter);
                // The service call takes only formIndex, so filter fields posted by the grid do
                // not narrow the rows.
                List<RepSendFormInfo> list1 = agent.InvokeServiceFunction<List<RepSendFormInfo>>(Enum.GetName(typeof(PrintService), PrintService.GetMoSonSendFormDetail), formIndex);

                DateGridResult<RepSendFormInfo> temp = new DateGridResult<RepSendFormInfo>();
                temp.Rows = list1;

                return Content(temp.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
