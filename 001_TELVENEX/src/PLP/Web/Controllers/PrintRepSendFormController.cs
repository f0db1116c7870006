/*
 * Lists material send forms waiting to be printed, builds browser print jobs for the selected
 * forms from HTML templates, and records forms as printed. List renders a grid that loads its rows
 * from GetList, whose search criteria are saved or restored through the base class's select buffer
 * so a callback visit can reuse them. The two print actions take colon-separated form ids, fetch
 * each form's header and line rows through the ServiceAgent, bind them into RepSendForm,
 * MotherSonSendForm or LiaoXiangPrint template fragments supplied by a PrintController instance,
 * and return that controller's PrintHtml result. Their success callbacks call parent-page script
 * functions named after the SendFormUpdate and SendFormCarUpdate actions, and those actions report
 * the forms as finished to the service. ShowDetail and GetListShowDetail show the lines of one
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Models;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.PLP.Web.Models;
using TELVENEX.Common.Web.ExceptionHandler;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.Entity;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
using TELVENEX.PLP.Web.Models.Print;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Common;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using TELVENEX.PLP.Entity.DataAccess;
using TELVENEX.PLP.Entity.Print;
using QMFrameWork.InfoValidate;
using TELVENEX.Common.Web.Attribute.AuthorityAttribute;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// 资材备货单打印
    /// </summary>
    public class PrintRepSendFormController : TELVENEX.Common.Web.Controllers.QController
    {
        /// <summary>
        /// Opens the list page; the grid it renders fetches its rows from GetList through the url
        /// set below, with row numbers turned off.
        /// </summary>
        public ActionResult List(bool? callBack)
        {
            //查询构件
            RepSendFormModel search = GetModel<RepSendFormModel>();

            // Only callBack=true restores the buffered search; false or absent keeps the values
            // GetModel read from the request.
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer(ref search);
            }


            search.rownumbers = false;
            search.url = "/PrintRepSendForm/GetList";

            return View("List", search);
        }

        /// <summary>
        /// Returns one page of send forms as grid JSON; exceptions, including one the service
        /// reports in result.Ex, are left to the HandleException attribute.
        /// </summary>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {

            List<RepSendFormModel> list = new List<RepSendFormModel>();
            RepSendFormModel search = null;
            DataPage page = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepSendFormInfo info = null;
            DataResult<DataPage> result = null;
            try
            {
                search = GetModel<RepSendFormModel>();
                // The print flag filter is fixed to "0" whatever the request sent; it is set
                // before the buffer step, so criteria saved by SetSelectBuffer include it.
                search.PRINTFLAG = "0";

                // Any non-null callBack, even false, restores the saved criteria here, while List
                // needs true; a request without callBack stores its criteria for later callback
                // visits.
                if (callBack != null)
                    TryGetSelectBuffer(ref search);
                else
                    SetSelectBuffer(search);

                // Paging values come from the request through GetDataPage and are passed to the
                // service with the copied search info.
                page = GetDataPage(search);
                info = CopyToModel<RepSendFormInfo, RepSendFormModel>(search);

                // The service pages the query and returns the rows in Result.Result, which is
                // deserialized below from its string form.
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(PrintService.GetRepSendFormList.ToString(), info, page);

                if (result.Ex != null)
                    throw result.Ex;

                var dg = new DateGridResult<RepSendFormInfo>();
                // Total is the service's full record count rather than the number of rows on this
                // page, so the grid can page through all matches.
                dg.Total = result.Result.RecordCount;
                dg.Rows = JsonConvertHelper.GetDeserialize<List<RepSendFormInfo>>(result.Result.Result.ToString());
                return Content(dg.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 自动打印 - 构件备货单
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult AutoPrint()
        {
            string templateName = "看板上线送货清单";
            ServiceAgent serviceAgent = GetServiceAgent();
            string ids = Request.QueryString["ids"];

            // RemoveEmptyEntries drops blank parts, so "12:15::" yields two ids and an empty ids
            // value yields no forms, leaving only the stylesheet in the job.
            var idArr = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            RepSendFormInfo info = new RepSendFormInfo();
            TELVENEX.Common.Web.Models.PrintInfoModel pInfo = new PrintInfoModel();
            TELVENEX.Common.Web.Controllers.PrintController controller = new PrintController();
            try
            {
                // A4 portrait with the printer dialog shown; the margin values below are handed to
                // PrintInfoModel as strings.
                pInfo.PageName = "A4";
                pInfo.PrintAction = PrintActionMode.ShowPrintDialog;
                pInfo.PrintOrient = PageOrient.portrait;
                // After a successful print the parent page runs its SendFormUpdate script, reloads
                // its list at page 1 and closes its progress indicator; on failure it only closes
                // the indicator.
                pInfo.CallBackFunction = "parent.SendFormUpdate();parent.List(1);parent._closeProgress();";
                pInfo.FailCallBackFunction = "parent._closeProgress();";

                pInfo.Top = "8";
                pInfo.Left = "1";
                pInfo.Right = "0";
                pInfo.Bottom = "10";


                string documentHtml = string.Empty;
                // The stylesheet fragment is added once, ahead of every form in the job.
                string css = controller.GetPrintTemplate("RepSendForm", "css");
                documentHtml += css;

                string formHtml = string.Empty;
                // Each id becomes one form: the main template bound to the form's header info,
                // then table title and head, the line rows and the table foot.
                for (int i = 0; i < idArr.Length; i++)
                {
                    string id = idArr[i];
                    formHtml = controller.GetPrintTemplate("RepSendForm", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetOptCarInfo.ToString(), id);
                    formHtml = controller.BingInfoToTemplate<RepSendFormInfo>(formHtml, info);

                    string tableTitle = controller.GetPrintTemplate("RepSendForm", "table_title");
                    formHtml += tableTitle;

                    string tableHead = controller.GetPrintTemplate("RepSendForm", "table_head");
                    formHtml += tableHead;

                    // Its return value is not used; the call is made for each form before the line
                    // rows are read.
                    serviceAgent.InvokeServiceFunction<int>(PrintService.GetOptCarRecordCouuntAuto.ToString(), id);


                    List<RepSendFormInfo> list = new List<RepSendFormInfo>();
                    int count = 0;
                    // Rows keep the service's order and SEQ is set to 1, 2, 3 within each form, so
                    // numbering restarts on every form.
                    list = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>(PrintService.GetOptCarInfoByLine.ToString(), id);
                    for (int k = 0; k < list.Count; k++)
                    {
                        count++;
                        RepSendFormInfo detail = list[k];
                        detail.SEQ = count;
                        string detailHtml = controller.GetPrintTemplate("RepSendForm", "table_detail");
                        detailHtml = controller.BingInfoToTemplate<RepSendFormInfo>(detailHtml, detail);
                        formHtml += detailHtml;
                    }
                    string tableFoot = controller.GetPrintTemplate("RepSendForm", "table_foot");
                    formHtml += tableFoot;

                    documentHtml += formHtml;
                    // Forms are separated only by line breaks inside one content block; this
                    // action never calls AddNewPage, so no form is forced onto a new page.
                    documentHtml += "<br /><br /><br />";
                }

                pInfo.AddContent(documentHtml);

                return controller.PrintHtml(pInfo);
            }
            catch (Exception ex)
            {
                // The close-progress script is written straight into the response before the error
                // result, so the parent's indicator closes even when building the job fails; the
                // message gets a "data - " prefix.
                Response.Write("<script>parent._closeProgress();</script>");
                return controller.DealException(new Exception("data - " + ex.Message));
            }
        }

        /// <summary>
        /// Reports the given ids to the service as printed. The JSON body is an empty string on
        /// success and "Error" when the service reports an exception or returns false; a local
        /// exception returns its full text, so any non-empty body means failure.
        /// </summary>
        public ActionResult SendFormUpdate(string ids)
        {
            ServiceAgent serviceAgent = GetServiceAgent();

            DataResult<bool> result = new DataResult<bool>();

            try
            {
                // ids is forwarded exactly as received, without splitting or checking.
                result = serviceAgent.InvokeServiceFunction<DataResult<bool>>(PrintService.PRINTOptCarFinish.ToString(), ids);

                if (result.Ex != null)
                {
                    return Json("Error");
                }


                if (result.Result == true)
                {
                    return Json("");
                }

                return Json("Error");


            }
            catch (Exception ex)
            {
                return Json(ex.ToString());
            }
        }


        /// <summary>
        /// Builds one print job in three passes over the same ids: a send form per id, then a cart
        /// sheet per id that has cart-type rows, then a bin sheet per id. Each pass paginates by
        /// counting rows instead of measuring output: the first page holds the rows that fit under
        /// that pass's header, every later page holds 14. A page that splits a table gets a
        /// table_foot, and the next page starts with only the table_title.
        /// </summary>
        [HandleException]
        public ActionResult AutoPrintMoSonSendForm()
        {
            string templateName = "子母车备货单打印";
            ServiceAgent serviceAgent = GetServiceAgent();
            string ids = Request.QueryString["ids"];

            var idArr = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            RepSendFormInfo info = new RepSendFormInfo();
            TELVENEX.Common.Web.Models.PrintInfoModel pInfo = new PrintInfoModel();
            TELVENEX.Common.Web.Controllers.PrintController controller = new PrintController();

            try
            {
                pInfo.PrintAction = PrintActionMode.ShowPrintDialog;
                pInfo.PrintOrient = PageOrient.portrait;
                pInfo.CallBackFunction = "parent.SendFormCarUpdate();parent.List(1);parent._closeProgress();";
                pInfo.FailCallBackFunction = "parent._closeProgress();";

                // Page is 2100 by 1400; pageHeight repeats the height for the row math, which
                // treats each row as 80 units and reserves footerHeight for the header.
                pInfo.PageWidth = "2100";
                pInfo.PageHeight = "1400";
                pInfo.Top = "8";
                pInfo.Left = "1";
                pInfo.Right = "0";
                pInfo.Bottom = "8";

                int pageHeight = 1400;

                string cssHtml = string.Empty;
                // Here the stylesheet is appended after each send form instead of once at the top.
                string css = controller.GetPrintTemplate("RepSendForm", "css");
                cssHtml += css;

                string formHtml = string.Empty;

                List<RepSendFormInfo> detailRows = new List<RepSendFormInfo>();

                for (int i = 0; i < idArr.Length; i++)
                {
                    // Space held back on a form's first page for the header before any rows.
                    int footerHeight = 660;
                    string id = idArr[i];
                    formHtml = controller.GetPrintTemplate("RepSendForm", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetOptCarInfo.ToString(), id);
                    formHtml = controller.BingInfoToTemplate<RepSendFormInfo>(formHtml, info);

                    // The header grows 70 units per 7 station codes: "A-B-C" has 3 parts, (3+1)/7
                    // rounds up to 1, giving 70; 13 parts give 14/7 = 2, giving 140.
                    int titleHeight = (int)Math.Ceiling((info.UPLINEWORKSTATIONNO.Split(new char[] { '-' }).Count() + 1) / 7.0) * 70;
                    // First-page rows, less one: with titleHeight 70, (1400-660-70)/80 = 8.375,
                    // floored to 8, minus 1 gives 7; with 140 it gives 6.
                    int dataCount = (int)Math.Floor((pageHeight - footerHeight - titleHeight) / 80.0) - 1;
                    int firstPageDone = 0;
                    // When no row fits (titleHeight 630 gives floor(110/80)-1 = 0), the header
                    // goes out as its own page and the table starts on the next.
                    if (dataCount == 0)
                    {
                        pInfo.AddContent(formHtml);
                        pInfo.AddNewPage();
                        formHtml = string.Empty;
                    }

                    // tableTitle is kept to head each continuation page; table_head appears only
                    // on the first table page.
                    string tableTitle = controller.GetPrintTemplate("RepSendForm", "table_title");
                    formHtml += tableTitle;

                    string tableHead = controller.GetPrintTemplate("RepSendForm", "table_head");
                    formHtml += tableHead;

                    serviceAgent.InvokeServiceFunction<int>(PrintService.GetOptCarRecordCouuntAuto.ToString(), id);


                    List<RepSendFormInfo> deliveryRows = new List<RepSendFormInfo>();
                    int count = 0;
                    deliveryRows = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>(PrintService.GetOptCarInfoByLine.ToString(), id);
                    int dataCacl = deliveryRows.Count;
                    for (int k = 0; k < deliveryRows.Count; k++)
                    {
                        count++;
                        RepSendFormInfo detail = deliveryRows[k];
                        detail.SEQ = count;
                        string detailHtml = controller.GetPrintTemplate("RepSendForm", "table_detail");
                        detailHtml = controller.BingInfoToTemplate<RepSendFormInfo>(detailHtml, detail);
                        formHtml += detailHtml;
                        // On the first page, the row at k = dataCount-1 closes the page with a
                        // foot and opens a new one.
                        if (firstPageDone == 0)
                        {
                            if (k == dataCount - 1 && dataCount > 0)
                            {
                                string pageFoot = controller.GetPrintTemplate("RepSendForm", "table_foot");
                                formHtml += pageFoot;
                                pInfo.AddContent(formHtml);
                                dataCacl = dataCacl - k;
                                pInfo.AddNewPage();
                                formHtml = string.Empty;
                                formHtml += tableTitle;
                                firstPageDone = 1;
                            }

                        }
                        else
                        {
                            // Later pages break every 14 rows: with dataCount 7 the first break
                            // came at k=6, the next at k=20 (20-7+1 = 14), then k=34.
                            if ((k - dataCount + 1) % 14 == 0)
                            {
                                string pageFoot = controller.GetPrintTemplate("RepSendForm", "table_foot");
                                formHtml += pageFoot;
                                pInfo.AddContent(formHtml);
                                pInfo.AddNewPage();
                                formHtml = string.Empty;
                                formHtml += tableTitle;
                                dataCacl = dataCacl - 14;
                            }

                        }
                    }

                    // Every send form ends with a foot, the stylesheet and a page break, so the
                    // next form or pass starts on a fresh page.
                    string tableFoot = controller.GetPrintTemplate("RepSendForm", "table_foot");
                    formHtml += tableFoot;

                    formHtml += cssHtml;
                    formHtml += "<br />";

                    pInfo.AddContent(formHtml);
                    pInfo.AddNewPage();

                }


                string cartFormHtml = string.Empty;
                // Cart sheets follow the same layout rules with the MotherSonSendForm templates
                // and a header of fixed height.
                for (int i = 0; i < idArr.Length; i++)
                {
                    string cartContent = string.Empty;
                    int footerHeight = 550;
                    string id = idArr[i];
                    cartFormHtml = controller.GetPrintTemplate("MotherSonSendForm", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetOptCarInfo.ToString(), id);
                    cartFormHtml = controller.BingInfoToTemplate<RepSendFormInfo>(cartFormHtml, info);

                    // No title term here: floor((1400-550)/80) - 1 = 10 - 1 = 9 rows on the first
                    // page.
                    int dataCount = (int)Math.Floor((pageHeight - footerHeight) / 80.0) - 1;
                    int firstPageDone = 0;

                    string tableTitle = controller.GetPrintTemplate("MotherSonSendForm", "table_title");
                    cartFormHtml += tableTitle;

                    string tableHead = controller.GetPrintTemplate("MotherSonSendForm", "table_head");
                    cartFormHtml += tableHead;

                    int count = 0;
                    detailRows = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>(PrintService.GetOptCarInfoByLine.ToString(), id);
                    // Only rows with a cart type number are printed on the cart sheet.
                    detailRows = detailRows.Where(p => !string.IsNullOrEmpty(p.SONCARTYPENO)).ToList();
                    int dataCacl = detailRows.Count;
                    // A form with no such rows gets no cart sheet; the later forms still do.
                    if (dataCacl < 1)
                        continue;
                    for (int k = 0; k < detailRows.Count; k++)
                    {
                        count++;
                        RepSendFormInfo detail = detailRows[k];
                        string detailHtml = controller.GetPrintTemplate("MotherSonSendForm", "table_detail");
                        detailHtml = controller.BingInfoToTemplate<RepSendFormInfo>(detailHtml, detail);
                        cartFormHtml += detailHtml;
                        if (firstPageDone == 0)
                        {
                            // First break after the 9th row (k=8); afterwards (k-8) % 14 picks
                            // k=22, 36 and so on.
                            if (k == dataCount - 1 && dataCount > 0)
                            {
                                string pageFoot = controller.GetPrintTemplate("MotherSonSendForm", "table_foot");
                                cartFormHtml += pageFoot;
                                pInfo.AddContent(cartFormHtml);
                                dataCacl = dataCacl - k;
                                pInfo.AddNewPage();
                                cartFormHtml = string.Empty;
                                cartFormHtml += tableTitle;
                                firstPageDone = 1;
                            }

                        }
                        else
                        {
                            if ((k - dataCount + 1) % 14 == 0)
                            {
                                string pageFoot = controller.GetPrintTemplate("MotherSonSendForm", "table_foot");
                                cartFormHtml += pageFoot;
                                pInfo.AddContent(cartFormHtml);
                                pInfo.AddNewPage();
                                cartFormHtml = string.Empty;
                                cartFormHtml += tableTitle;
                                dataCacl = dataCacl - 14;
                            }
                        }

                    }

                    string tableFoot = controller.GetPrintTemplate("MotherSonSendForm", "table_foot");
                    cartFormHtml += tableFoot;

                    // Each cart sheet closes with its foot and a page break, so the next sheet or
                    // pass starts a page.
                    cartContent += cartFormHtml;
                    cartContent += "<br />";

                    pInfo.AddContent(cartContent);
                    pInfo.AddNewPage();

                }

                string binContent = string.Empty;
                string binFormHtml = string.Empty;
                // Bin sheets use the LiaoXiangPrint templates, and their rows come from the
                // carriage pack service instead of the line rows used above.
                for (int i = 0; i < idArr.Length; i++)
                {
                    int footerHeight = 1000;
                    string id = idArr[i];
                    binFormHtml = controller.GetPrintTemplate("LiaoXiangPrint", "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetOptCarInfo.ToString(), id);
                    binFormHtml = controller.BingInfoToTemplate<RepSendFormInfo>(binFormHtml, info);

                    // floor((1400-1000)/80) - 1 = 5 - 1 = 4 rows on the first page.
                    int dataCount = (int)Math.Floor((pageHeight - footerHeight) / 80.0) - 1;
                    int firstPageDone = 0;
                    if (dataCount == 0)
                    {
                        pInfo.AddContent(binFormHtml);
                        pInfo.AddNewPage();
                        binFormHtml = string.Empty;
                    }

                    string tableTitle = controller.GetPrintTemplate("LiaoXiangPrint", "table_title");
                    binFormHtml += tableTitle;

                    string tableHead = controller.GetPrintTemplate("LiaoXiangPrint", "table_head");
                    binFormHtml += tableHead;

                    int count = 0;
                    detailRows = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>(PrintService.GetCarriagePackInfoByCarNo.ToString(), id);
                    int dataCacl = detailRows.Count;
                    for (int k = 0; k < detailRows.Count; k++)
                    {
                        count++;
                        RepSendFormInfo detail = detailRows[k];
                        string detailHtml = controller.GetPrintTemplate("LiaoXiangPrint", "table_detail");
                        detailHtml = controller.BingInfoToTemplate<RepSendFormInfo>(detailHtml, detail);
                        binFormHtml += detailHtml;
                        if (firstPageDone == 0)
                        {
                            // The first page breaks after row 4 only when more rows follow; with
                            // exactly 4 rows the loop ends without a break and the foot after the
                            // loop closes the page.
                            if (k == dataCount - 1 && dataCount > 0 && k < detailRows.Count - 1)
                            {
                                string pageFoot = controller.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                                binFormHtml += pageFoot;
                                pInfo.AddContent(binFormHtml);
                                dataCacl = dataCacl - k;
                                // dataCacl counts the rows left including the current one: 6 rows
                                // give 6-3 = 3, so a new page headed by the table title is opened.
                                if (dataCacl > 1)
                                {
                                    pInfo.AddNewPage();
                                    binFormHtml = string.Empty;
                                    binFormHtml += tableTitle;
                                }
                                firstPageDone = 1;
                            }

                            // With 1 to 3 rows the sheet is closed at its last row with a foot and
                            // page break, leaving binFormHtml empty, so the code after the loop
                            // adds just a table_foot fragment.
                            if (detailRows.Count < dataCount && k == detailRows.Count - 1)
                            {
                                string pageFoot = controller.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                                binFormHtml += pageFoot;
                                pInfo.AddContent(binFormHtml);
                                pInfo.AddNewPage();
                                binFormHtml = string.Empty;
                            }

                        }
                        else
                        {
                            // Later pages break every 14 rows after the first 4: k = 17, 31 and so
                            // on.
                            if ((k - dataCount + 1) % 14 == 0)
                            {
                                string pageFoot = controller.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                                binFormHtml += pageFoot;
                                pInfo.AddContent(binFormHtml);
                                pInfo.AddNewPage();
                                binFormHtml = string.Empty;
                                binFormHtml += tableTitle;
                                dataCacl = dataCacl - 14;
                            }
                        }
                    }

                    string tableFoot = controller.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                    binFormHtml += tableFoot;

                    binContent += binFormHtml;

                    // A page break follows every bin sheet but the last, so this pass adds no
                    // break after the final sheet.
                    pInfo.AddContent(binFormHtml);
                    if (i != idArr.Length - 1)
                        pInfo.AddNewPage();

                    binFormHtml = string.Empty;
                }

                // binContent gathers each bin sheet's closing markup, so the carriage pack finish
                // call runs once any sheet produced markup; it runs while the job is built, before
                // the client prints, whereas send forms are finished through the success callback.
                if (binContent != "")
                {
                    DataResult<bool> result = serviceAgent.InvokeServiceFunction<DataResult<bool>>(PrintService.CarriagePackPrintFinish.ToString(), ids);
                    if (result.Ex != null)
                    {
                        // A reported failure discards the whole job and goes to the catch below.
                        throw result.Ex;
                    }

                }

                return controller.PrintHtml(pInfo);
            }
            catch (Exception ex)
            {
                // As in AutoPrint, the parent's progress indicator is closed by script before the
                // error result.
                Response.Write("<script>parent._closeProgress();</script>");
                return controller.DealException(new Exception("data - " + ex.Message));
            }
        }

        /// <summary>
        /// Same service call and JSON contract as SendFormUpdate; the success callback set in
        /// AutoPrintMoSonSendForm calls the parent function of this name.
        /// </summary>
        public ActionResult SendFormCarUpdate(string ids)
        {
            ServiceAgent serviceAgent = GetServiceAgent();

            DataResult<bool> result = new DataResult<bool>();

            try
            {
                result = serviceAgent.InvokeServiceFunction<DataResult<bool>>(PrintService.PRINTOptCarFinish.ToString(), ids);

                if (result.Ex != null)
                {
                    return Json("Error");
                }


                if (result.Result == true)
                {
                    return Json("");
                }

                return Json("Error");


            }
            catch (Exception ex)
            {
                return Json(ex.ToString());
            }
        }

        /// <summary>
        /// Shows one form's header and its line grid; the form is chosen by the formIndex query
        /// value.
        /// </summary>
        [HandleException]
        public ActionResult ShowDetail(bool? callBack) 
        {
            RepSendFormDetailModel model = new RepSendFormDetailModel();
            ServiceAgent serviceAgent = GetServiceAgent();
            string index = Request.QueryString["formIndex"];

            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer(ref model);
            }

            // Header fields are copied from the service's info for this form; SUBMIDATE receives
            // SUBMITDATE.
            RepSendFormInfo info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetOptCarInfo.ToString(),index);
            model.FORMINDEX = index;
            model.LINENO = info.LINENO;
            model.REQUESTUSERNO = info.REQUESTUSERNO;
            model.SUBMIDATE = info.SUBMITDATE;

            // formIndex is carried in the grid url so that GetListShowDetail reads the same form.
            string url = "/PrintRepSendForm/GetListShowDetail?formIndex=" + index;
            model.url = url;

            // No paging and no row checkboxes: the grid shows all of the form's lines at once, for
            // reading only.
            model.pagination = false;
            model.checkbox = false;

            return View("ShowDetail", model);
        }

        /// <summary>
        /// Returns the lines of the form named by the formIndex query value as grid JSON.
        /// </summary>
        public ActionResult GetListShowDetail(bool? callBack)
        {

            List<RepSendFormDetailModel> list = new List<RepSendFormDetailModel>();
            RepSendFormDetailModel search = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepSendFormInfo info = null;
            try
            {
                string formIndex = Request.QueryString["formIndex"];
                search = GetModel<RepSendFormDetailModel>();

                // As in GetList, any non-null callBack restores the buffered criteria; otherwise
                // they are saved.
                if (callBack != null)
                    TryGetSelectBuffer(ref search);
                else
                    SetSelectBuffer(search);

                info = CopyToModel<RepSendFormInfo, RepSendFormDetailModel>(search);

                // The lines are fetched by formIndex alone, without paging, and become the grid
                // rows as returned.
                List<RepSendFormInfo> result = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>(PrintService.GetRepSendFormDetailList.ToString(), formIndex);

                var dg = new DateGridResult<RepSendFormInfo>();
                dg.Rows = result;
                return Content(dg.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
