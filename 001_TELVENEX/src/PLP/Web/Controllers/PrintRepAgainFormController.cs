/*
 * Lists send forms already flagged as printed, shows one form's detail rows, and rebuilds selected
 * forms as HTML print jobs. List renders the grid view and points it at GetList; ShowDetail
 * renders a detail view and points it at GetListShowDetail with the same formIndex. GetList and
 * GetListShowDetail save the query model with SetSelectBuffer on a plain call and reload it with
 * TryGetSelectBuffer when callBack is present, so a page that comes back can repeat the last
 * search. AutoPrint and AutoPrintMoSonSendForm take colon-separated form ids and fill templates
 * from PrintController. They fetch each form through the service agent and pass the assembled
 * PrintInfoModel to PrintController.PrintHtml.
 */
#region

using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using TELVENEX.Common.Web.Attribute;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.PLP.Web.Common;
using TELVENEX.PLP.Web.Models.Print;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    ///     上线只读挑选单证再打印Controller.
    /// </summary>
    public class PrintRepAgainFormController : QController
    {
        /// <summary>
        ///     打印纸张A4.
        /// </summary>
        private const string c_PageName = "A4";

        /// <summary>
        ///     纸张方向LandScape.
        /// </summary>
        private const PageOrient c_PrintOrient = PageOrient.LandScape;

        /// <summary>
        ///     模板文件名.
        /// </summary>
        private const string cs_ModeFile = "RepSendForm";

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        public ActionResult List(bool? callBack)
        {
            #region—打印纸张设置

            var listPrint = GetModel<RepSendFormModel>();

            #endregion

          
          
          
            // The buffered search conditions are reloaded only when callBack is exactly true; a
            // null or false value keeps the fresh model.
            if (callBack == true)
            {
                TryGetSelectBuffer(ref listPrint);
            }

            // The default request-time window is set after the buffer restore, so it replaces any
            // begin and end dates the buffer brought back.
            ReportHelper helper = new ReportHelper(); 
            var range = helper.GetQueryTimeRange(-2);
            listPrint.REQUESTTIMEBEGIN = range.BeginDate;
            listPrint.REQUESTTIMEEND = range.EndDate;
            listPrint.rownumbers = false;
            // The grid in the List view loads its rows from GetList, without a row-number column.
            listPrint.url = "/PrintRepAgainForm/GetList";
            return View("List", listPrint);
        }

        /// <summary>
        /// 查询.
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<RepSendFormModel> infos = new List<RepSendFormModel>();
            RepSendFormModel listPrint = null;
            DataPage dataPage = null;


            var serviceAgent = GetServiceAgent();

            try
            {
                RepSendFormInfo info;

                listPrint = GetModel<RepSendFormModel>();
                #region—已打印的看板上线送货清单
                // The flag is set before the buffer step. A fresh search is therefore saved and
                // sent with PRINTFLAG "1", while a model reloaded by reference carries whatever
                // flag was stored with it.
                listPrint.PRINTFLAG = "1";
                #endregion

                // Any non-null callBack, true or false, reloads the saved conditions; only a null
                // callBack saves the current ones.
                if (callBack != null)
                {
                    TryGetSelectBuffer(ref listPrint);
                }
                else
                {
                    SetSelectBuffer(listPrint);
                }

                #region—专用打印代码设置
                dataPage = GetDataPage(listPrint);
                info = CopyToModel<RepSendFormInfo, RepSendFormModel>(listPrint);
                DateGridResult<RepSendFormInfo> result = new DateGridResult<RepSendFormInfo>();

                // When both bounds are empty, the grid gets zero rows without a service call. If
                // only one bound is given, the query still goes to the service.
                if (string.IsNullOrEmpty(info.REQUESTTIMEBEGIN) && string.IsNullOrEmpty(info.REQUESTTIMEEND))
                {
                    result.Total = 0;
                    result.Rows = new List<RepSendFormInfo>();
                }
                else
                {
                    // The service returns one page of data plus the total record count. An
                    // exception it carries back in Ex is rethrown here rather than returned as an
                    // empty grid.
                    DataResult<DataPage> r = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(PrintService.GetListData.ToString(), info,dataPage);
                    if (r.Ex != null) throw r.Ex;
                    result.Total = r.Result.RecordCount;
                    // Result.Result holds the page rows as JSON text, which is deserialized into
                    // entities. Total comes from RecordCount, so the grid can page through more
                    // rows than this response holds.
                    result.Rows = JsonConvertHelper.GetDeserialize<List<RepSendFormInfo>>(r.Result.Result.ToString());
                }
                return Content(result.GetJsonSource());
                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 查询表单详细页面展示.
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult ShowDetail(bool? callBack)
        {
            RepSendFormDetailModel listPrint = new RepSendFormDetailModel();

            ServiceAgent serviceAgent = GetServiceAgent();
            //查询的流水号
            string formIndex = Request.QueryString["formIndex"];

            // The buffer is restored first, and the header fields below are then overwritten from
            // the service, so only the other buffered fields survive.
            if (callBack == true)
            {
                TryGetSelectBuffer(ref listPrint);
            }

            // The form header is read by its formIndex; its line, requester and submit date are
            // copied onto the detail model for the view header.
            var info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetData.ToString(), formIndex);
            listPrint.FORMINDEX = formIndex;
            listPrint.LINENO = info.LINENO;
            listPrint.REQUESTUSERNO = info.REQUESTUSERNO;
            listPrint.SUBMIDATE = info.SUBMITDATE;

            // The detail grid reads formIndex from the query string in GetListShowDetail, so the
            // same key name must be used there.
            string url = "/PrintRepAgainForm/GetListShowDetail?formIndex=" + formIndex;
            listPrint.url = url;
            // Paging and row checkboxes are off; the whole detail list for the form arrives in one
            // response.
            listPrint.pagination = false;
            listPrint.checkbox = false;
            return View("ShowDetail", listPrint);
        }

        /// <summary>
        /// 查询表单详细.
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        public ActionResult GetListShowDetail(bool? callBack)
        {
            List<RepSendFormDetailModel> infos = new List<RepSendFormDetailModel>();
            RepSendFormDetailModel listPrint = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            RepSendFormInfo info = null;

            try
            {
                // The detail query below uses only this query-string value, so the buffered model
                // does not change which rows are returned.
                string formIndex = Request.QueryString["formIndex"];
                listPrint = GetModel<RepSendFormDetailModel>();

                if (callBack != null)
                {
                    TryGetSelectBuffer(ref listPrint);
                }
                else
                {
                    SetSelectBuffer(listPrint);
                }

                info = CopyToModel<RepSendFormInfo, RepSendFormDetailModel>(listPrint);
                // GetDetailData returns every detail row of the form; the list is sent as grid
                // rows as it is.
                List<RepSendFormInfo> infoList = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>> (PrintService.GetDetailData.ToString(), formIndex);
                DateGridResult<RepSendFormInfo> result = new DateGridResult<RepSendFormInfo>();
                result.Rows = infoList;
                return Content(result.GetJsonSource());
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 上线只读挑选单证再打印
        /// </summary>
        [HandleException]
        public ActionResult AutoPrint()
        {
            string title = "看板上线送货清单";
            var serviceAgent = GetServiceAgent();
            string ids = Request.QueryString["ids"];
            // Ids arrive colon-separated; empty entries are dropped, so "a::b:" yields two ids,
            // printed in the order given.
            string[] arrIds = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
             
            var info = new RepSendFormInfo();
            PrintInfoModel model = new PrintInfoModel();
            PrintController ctr = new PrintController();
            try
            {
                //设置纸张大小方向.
                model.PageName = c_PageName;
                // The job is rendered in file mode with the page settings below; the margins are
                // passed as strings.
                model.PrintAction = PrintActionMode.File;
                model.PrintOrient = c_PrintOrient;
                // On success the parent frame calls its ReSendFormUpdate function, reloads its
                // list at page 1 and closes the progress overlay. On failure it only closes the
                // overlay.
                model.CallBackFunction = "parent.ReSendFormUpdate();parent.List(1);parent._closeProgress();";
                model.FailCallBackFunction = "parent._closeProgress();";
                model.Top = "8";
                model.Left = "1";
                model.Right = "0";
                model.Bottom = "10";
                #region—生成打印模版（专用打印代码）

                string pagesHtml = string.Empty;
                //取得CSS样式
                string cssPart = ctr.GetPrintTemplate(cs_ModeFile, "css");
                pagesHtml += cssPart;

                //循环处理每个拉动
                string mainHtml = string.Empty;
                // Every form is appended to the same HTML string with no AddNewPage between forms.
                // Forms are separated only by the three line breaks added at the end of each loop.
                for (var idIndex = 0; idIndex < arrIds.Length; idIndex++)
                {
                    var id = arrIds[idIndex];
                    #region main拿到表单

                    // The main fragment is fetched again for each id because the bound result
                    // replaces it, and the next form needs the unfilled placeholders.
                    mainHtml = ctr.GetPrintTemplate(cs_ModeFile, "main");

                    info =
                        serviceAgent.InvokeServiceFunction<RepSendFormInfo>
                            (PrintService.GetData.ToString(), id);
                    
                    //更换基本信息（取得模版后必须替换文字）
                    mainHtml = ctr.BingInfoToTemplate(mainHtml, info);
                    #endregion

                    #region table_title

                    // Title and head fragments come after the bound header, then the detail rows,
                    // then the foot, all inside this one form block.
                    var tableTitle = ctr.GetPrintTemplate(cs_ModeFile, "table_title");
                    mainHtml += tableTitle;
                    #endregion

                    #region table_head

                    var tableHead = ctr.GetPrintTemplate(cs_ModeFile, "table_head");
                    mainHtml += tableHead;
                    #endregion
                    //打印时，插入打印记录
                    serviceAgent.InvokeServiceFunction<int>
                     (PrintService.InsertLogData.ToString(), id);
                    #region table_detail

                    // The print log for this id is written above, before its rows are read. If a
                    // later form throws, the forms already processed stay logged even though no
                    // job is returned.
                    List<RepSendFormInfo> datum = new List<RepSendFormInfo>();
                    int seq = 0;
                    datum = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                            (PrintService.GetDetailData.ToString(), id);

                    // SEQ restarts at 1 for each form and equals i + 1. A form with three rows
                    // gets 1, 2 and 3, which the detail fragment receives when it is bound.
                    for (var i = 0; i < datum.Count; i++)
                    {
                        seq++;
                        var da = datum[i];
                        da.SEQ = seq;
                        var aDetail = ctr.GetPrintTemplate(cs_ModeFile, "table_detail");

                        aDetail = ctr.BingInfoToTemplate(aDetail, da);
                        mainHtml += aDetail;
                    }
                    #endregion

                    #region table_foot

                    string footInfo = string.Empty;
                    footInfo = ctr.GetPrintTemplate(cs_ModeFile, "table_foot");
                    mainHtml += footInfo;
                    #endregion
                    // pagesHtml keeps growing across ids; mainHtml is reset by the next template
                    // fetch at the top of the loop.
                    pagesHtml += mainHtml;
                    pagesHtml += "<br /><br /><br />";
                }

                #endregion
                //插入构造的打印内容

                model.AddContent(pagesHtml);

                // The whole reprint goes to PrintHtml as a single content block.
                return ctr.PrintHtml(model);


            }
            catch (Exception e)
            {
                // The script written into the response closes the parent's progress overlay before
                // DealException reports the message, prefixed with "data - ".
                Response.Write("<script>parent._closeProgress();</script>");
                return ctr.DealException(new Exception("data - " + e.Message));
            }
        }

        /// <summary>
        /// 补写状态进行更新
        /// </summary>
        public ActionResult ReSendFormUpdate(string ids)
        {
            var serviceAgent = GetServiceAgent();
            // 补写状态为1(打印补写) 补写日期为当前日期
            DataResult<bool> result = new DataResult<bool>();

            try
            {
                // The ids string is passed to the service as received, and the service does the
                // update.
                result = serviceAgent.InvokeServiceFunction<DataResult<bool>>(PrintService.ReSendFormUpdate.ToString(), ids);
                // The reply contract is: an empty string on success, "Error" when the service
                // reports an exception or returns false, and the exception text when the call
                // itself throws.
                if (result.Ex != null)
                {
                    return Json("Error");
                }
                else
                {
                    if (result.Result == true)
                    {
                        return Json("");
                    }
                    else
                    {
                        return Json("Error");
                    }
                }
            }
            catch (Exception exc)
            {
                return Json(exc.ToString());
            }

        }

        /// <summary>
        /// 上线只读挑选单证再打印--子母车备货单(已废弃)
        /// </summary>
        [HandleException]
        public ActionResult AutoPrintMoSonSendForm()
        {
            string title = "子母车备货单打印";
            var serviceAgent = GetServiceAgent();
            string ids = Request.QueryString["ids"];
            // The ids are parsed the same way as in AutoPrint. The same array drives all three
            // sections below, so each id is fetched once per section.
            string[] arrIds = ids.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            // Print is the flag value sent with the storage-flag update at the end, after the
            // third section.
            string Print = "1";
            var info = new RepSendFormInfo();
            PrintInfoModel model = new PrintInfoModel();
            PrintController ctr = new PrintController();

            // heigth matches PageHeight below. Each section works out its first-page row count by
            // subtracting a fixed offset from it and dividing by 80.
            var heigth = 1400;
            #region 打印单据
            try
            {


                #region 页面打印设置（专用）
                model.PrintAction = PrintActionMode.File;
                model.PrintOrient = PageOrient.LandScape;
                model.CallBackFunction = "alert(\"打印成功！\");parent.List(1);parent._closeProgress();";
                model.FailCallBackFunction = "alert(\"打印失败！\");parent._closeProgress();";
                // This later assignment replaces the one above, so the fail callback ends up
                // empty.
                model.FailCallBackFunction = "";
                model.PageWidth = "2200";
                model.PageHeight = "1400";
                model.Top = "8";
                model.Left = "1";
                model.Right = "0";
                model.Bottom = "8";
                #endregion

                #region 专用打印代码

                //所有pagehtml
                string pagesHtml = string.Empty;

                // pagesHtml holds only the CSS fragment and never grows in this section; it is
                // appended to each form's last page further down.
                string cssPart = ctr.GetPrintTemplate(cs_ModeFile, "css");
                pagesHtml += cssPart;
                //循环处理每个挑单（看板）
                var pageHtml = string.Empty;
                List<RepSendFormInfo> datum = new List<RepSendFormInfo>();

                for (var idIndex = 0; idIndex < arrIds.Length; idIndex++)
                {
                    int altitude = 660;//高度660
                    string id = arrIds[idIndex];
                    pageHtml = ctr.GetPrintTemplate(cs_ModeFile, "main");
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetData.ToString(), id);                    
                    //更换基本信息（取得模版后必须替换文字）
                    pageHtml = ctr.BingInfoToTemplate(pageHtml, info);
                    // The station list is split on '-', and the part count plus one is rounded up
                    // to sevens, then multiplied by 70. Six parts give ceil(7/7)*70 = 70; thirteen
                    // parts give ceil(14/7)*70 = 140.
                    int pageWidth = (int)Math.Ceiling((info.UPLINEWORKSTATIONNO.Split('-').Count() + 1) / 7.0) * 70;
                    // With pageWidth 70, countFirst = floor((1400-660-70)/80) - 1 = 8 - 1 = 7 rows
                    // on the first page. With 140 it is floor(600/80) - 1 = 6.
                    int countFirst = (int)Math.Floor((heigth - altitude - pageWidth) / 80.0) - 1;//如果是0，表示第一行就换页
                    int countSecond = 0;
                    // When countFirst is 0, the bound header is flushed as a page on its own and
                    // the table starts on a new page. The break test in the row loop needs
                    // countFirst > 0, so in that case, as with a negative countFirst, every row
                    // then stays on that one following page.
                    if (countFirst == 0) {
                        model.AddContent(pageHtml);
                        model.AddNewPage();                        
                        pageHtml = string.Empty;  
                    }

                    #region table_title
                    var tableTitle = ctr.GetPrintTemplate(cs_ModeFile, "table_title");
                    pageHtml += tableTitle;
                    #endregion

                    #region table_head

                    var tableHead = ctr.GetPrintTemplate(cs_ModeFile, "table_head");
                    pageHtml += tableHead;
                    #endregion
                    //打印时，插入打印记录
                    serviceAgent.InvokeServiceFunction<int>
                     (PrintService.InsertLogData.ToString(), id);
                    #region table_detail


                    int seq = 0;
                    datum = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                            (PrintService.GetDetailData.ToString(), id);
                    int count = datum.Count;//总数量

                    for (var i = 0; i < datum.Count; i++)
                    {
                        seq++;
                        var da = datum[i];
                        da.SEQ = seq;
                        var aDetail = ctr.GetPrintTemplate(cs_ModeFile, "table_detail");

                        aDetail = ctr.BingInfoToTemplate(aDetail, da);
                        pageHtml += aDetail;
                        // countSecond is 0 until the first page break; after that, the modulus
                        // test in the else branch decides every later break.
                        if (countSecond == 0) {
                            // The first page closes after row countFirst-1. With countFirst 7,
                            // rows 0 to 6 go on page one, and the foot is added before the page is
                            // flushed.
                            if (i == countFirst - 1 && countFirst > 0) {
                                string footInfo = string.Empty;
                                footInfo = ctr.GetPrintTemplate(cs_ModeFile, "table_foot");
                                pageHtml += footInfo;



                                model.AddContent(pageHtml);
                                model.AddNewPage();
                                pageHtml = string.Empty;

                                // Continuation pages start with the table title only; the column
                                // head fragment is not repeated.
                                pageHtml += tableTitle;

                                count = count - i;

                                countSecond = 1;


                            }
                        }
                        else {                         
                            // Later pages hold 14 rows each. With countFirst 7, this is true at i
                            // = 20 and i = 34, so rows 7 to 20 and 21 to 34 fill pages two and
                            // three.
                            if ((i - countFirst + 1) % 14 == 0) {
                                string footInfo = string.Empty;
                                footInfo = ctr.GetPrintTemplate(cs_ModeFile, "table_foot");
                                pageHtml += footInfo;                                

                                model.AddContent(pageHtml);
                                model.AddNewPage();
                                pageHtml = string.Empty;
                                
                                pageHtml += tableTitle;

                                count = count - 14;
                            }
                        }                                        
                    }
                  
                    #endregion

                    #region table_foot

                    string footString = string.Empty;
                    footString = ctr.GetPrintTemplate(cs_ModeFile, "table_foot");
                    pageHtml += footString;

                    #endregion
                    
                    // At this point pagesHtml is still only the CSS, so the CSS is appended after
                    // the foot on each form's last page.
                    pageHtml += pagesHtml;
                    pageHtml += "<br />";
                    // Every form ends with AddNewPage, so the next form, and after the last form
                    // the mother-son section, starts on a fresh page.
                    model.AddContent(pageHtml);
                    model.AddNewPage();

                }
                #endregion 
                #endregion

                #region 子母车
                //#1 所有pagehtml
                string pagesSonHtml = string.Empty;
                //#2 循环处理每个挑单（看板）
                var pageSonHtml = string.Empty;
                // The second section prints a MotherSonSendForm sheet per id, using only the
                // detail rows that have a son cart type number.
                List<RepSendFormInfo> datumMo = new List<RepSendFormInfo>();

                for (var idIndex = 0; idIndex < arrIds.Length; idIndex++)
                {
                    string id = arrIds[idIndex];
                    int countDetailMo = 14;//每页显示的明细行数
                    int altitude = 550;//高度550
                    pageSonHtml = string.Empty;
                    pageSonHtml = ctr.GetPrintTemplate("MotherSonSendForm", "main");
                    //#4 拿到表单
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetData.ToString(), id);
                    #region main拿到表单

                    //更换基本信息（取得模版后必须替换文字）
                    pageSonHtml = ctr.BingInfoToTemplate(pageSonHtml, info);
                    #endregion

                    // With the fixed offset 550, countFirst = floor(850/80) - 1 = 10 - 1 = 9 rows
                    // on the first page, and 14 on each later page.
                    int countFirst = (int)Math.Floor((heigth - altitude) / 80.0) - 1;//如果是0，表示第一行就换页
                    int countSecond = 0;

                    #region table_title

                    var tableTitle = ctr.GetPrintTemplate("MotherSonSendForm", "table_title");
                    pageSonHtml += tableTitle;
                    #endregion

                    #region table_head

                    var tableHead = ctr.GetPrintTemplate("MotherSonSendForm", "table_head");
                    pageSonHtml += tableHead;
                    #endregion

                    #region table_detail


                    int seq = 0;
                    datumMo = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                            (PrintService.GetDetailData.ToString(), id);

                    // Rows with a null or empty SONCARTYPENO are dropped before counting. The
                    // header fragments built above are only used if at least one row remains.
                    datumMo = datumMo.Where(p => !string.IsNullOrEmpty(p.SONCARTYPENO)).ToList();//过滤子母车
                    int count = datumMo.Count;//总数量
                    // A form with no such rows gets no cart sheet; the later forms still do.
                    if (count < 1)
                    {
                        continue;
                    }

                    //打印子单据
                    for (var i = 0; i < datumMo.Count; i++)
                    {
                        seq++;
                        var da = datumMo[i];
                        var aDetail = ctr.GetPrintTemplate("MotherSonSendForm", "table_detail");

                        aDetail = ctr.BingInfoToTemplate(aDetail, da);
                        pageSonHtml += aDetail;
                        if (countSecond == 0)//countSecond=0可以打印几条数据
                        {
                            // The first sheet page closes after row countFirst-1, that is after
                            // nine rows. A new page then starts with the table title only.
                            if (i == countFirst - 1 && countFirst > 0)
                            {
                                string footInfo = string.Empty;
                                footInfo = ctr.GetPrintTemplate("MotherSonSendForm", "table_foot");
                                pageSonHtml += footInfo;



                                model.AddContent(pageSonHtml);
                                model.AddNewPage();
                                pageSonHtml = string.Empty;

                                pageSonHtml += tableTitle;

                                count = count - i;

                                countSecond = 1;

                            }
                        }
                        else
                        {
                            // Later pages break every countDetailMo rows. With countFirst 9, rows
                            // 9 to 22 fill page two and rows 23 to 36 fill page three.
                            if ((i - countFirst + 1) % countDetailMo == 0)
                            {
                                string footInfo = string.Empty;
                                footInfo = ctr.GetPrintTemplate("MotherSonSendForm", "table_foot");
                                pageSonHtml += footInfo;

                                //页面换行
                                model.AddContent(pageSonHtml);
                                model.AddNewPage();
                                pageSonHtml = string.Empty;

                                pageSonHtml += tableTitle;


                                count = count - 14;

                            }
                        }
                    }



                    #endregion

                    #region table_foot

                    string footSonInfo = string.Empty;
                    footSonInfo = ctr.GetPrintTemplate("MotherSonSendForm", "table_foot");
                    pageSonHtml += footSonInfo;
                    #endregion

                    // pagesSonHtml is cleared each time, so it holds only this form's last page
                    // plus a line break before being added.
                    pagesSonHtml = "";
                    pagesSonHtml += pageSonHtml;
                    pagesSonHtml += "<br />";
                    model.AddContent(pagesSonHtml);
                    model.AddNewPage();
                }

                #endregion
                #region 料箱
                //#1 所有pagehtml
                string pagesLiaoXiangHtml = string.Empty;
                //#2 循环处理每个挑单（看板）
                var pageLiaoXiangHtml = string.Empty;
                // The third section prints a LiaoXiangPrint sheet per id. Its rows come from
                // GetPartsStorageInfos instead of the send-form detail rows.
                List<RepSendFormInfo> datumLiaoXiang = new List<RepSendFormInfo>();

                for (var idIndex = 0; idIndex < arrIds.Length; idIndex++)
                {
                    string id = arrIds[idIndex];
                    int countDetailMo = 14;//每页显示的明细行数
                    int altitude = 1000;//高度1000
                    pageLiaoXiangHtml = ctr.GetPrintTemplate("LiaoXiangPrint", "main");
                    //#4 拿到表单
                    info = serviceAgent.InvokeServiceFunction<RepSendFormInfo>(PrintService.GetData.ToString(), id);

                    #region main拿到表单

                    //更换基本信息（取得模版后必须替换文字）
                    pageLiaoXiangHtml = ctr.BingInfoToTemplate(pageLiaoXiangHtml, info);
                    #endregion

                    // With the fixed offset 1000, countFirst = floor(400/80) - 1 = 5 - 1 = 4 rows
                    // on the first page.
                    int countFirst = (int)Math.Floor((heigth - altitude) / 80.0) - 1;//如果是0，表示第一行就换页
                    int countSecond = 0;
                    if (countFirst == 0)
                    {
                        model.AddContent(pageLiaoXiangHtml);
                        model.AddNewPage();
                        pageLiaoXiangHtml = string.Empty;
                    }
                    #region table_title

                    var tableTitle = ctr.GetPrintTemplate("LiaoXiangPrint", "table_title");
                    pageLiaoXiangHtml += tableTitle;
                    #endregion

                    #region table_head

                    var tableHead = ctr.GetPrintTemplate("LiaoXiangPrint", "table_head");
                    pageLiaoXiangHtml += tableHead;
                    #endregion

                    #region table_detail


                    int count = 0;
                    List<RepSendFormInfo> liaoxiangInfos = serviceAgent.InvokeServiceFunction<List<RepSendFormInfo>>
                            (PrintService.GetPartsStorageInfos.ToString(), id);
                    count = liaoxiangInfos.Count;//总数量

                    //打印子单据
                    for (var i = 0; i < liaoxiangInfos.Count; i++)
                    {

                        var liaoxiangInfo = liaoxiangInfos[i];
                        var aDetail = ctr.GetPrintTemplate("LiaoXiangPrint", "table_detail");

                        aDetail = ctr.BingInfoToTemplate(aDetail, liaoxiangInfo);
                        pageLiaoXiangHtml += aDetail;
                        if (countSecond == 0)//countSecond=0可以打印几条数据
                        {
                            // The extra test i < Count-1 keeps a form whose rows end exactly at
                            // the boundary on one page. With four rows, row 3 is the last one, so
                            // no foot, flush or empty continuation page is added.
                            if (i == countFirst - 1 && countFirst > 0 && i < liaoxiangInfos.Count - 1)
                            {
                                string footInfo = string.Empty;
                                footInfo = ctr.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                                pageLiaoXiangHtml += footInfo;

                                model.AddContent(pageLiaoXiangHtml);
                                // The remaining count here is the total minus i. Six rows break at
                                // i = 3, which leaves 3, so a new page with the title follows.
                                count = count - i;
                                if (count > 1)
                                {
                                    model.AddNewPage();
                                    pageLiaoXiangHtml = string.Empty;

                                    pageLiaoXiangHtml += tableTitle;
                                }


                                countSecond = 1;

                            }
                        }
                        else
                        {
                            // After the first break, pages break every 14 rows. With countFirst 4,
                            // this happens after rows 17 and 31.
                            if ((i - countFirst + 1) % countDetailMo == 0)
                            {
                                string footInfo = string.Empty;
                                footInfo = ctr.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                                pageLiaoXiangHtml += footInfo;

                                //页面换行
                                model.AddContent(pageLiaoXiangHtml);
                                model.AddNewPage();
                                pageLiaoXiangHtml = string.Empty;

                                pageLiaoXiangHtml += tableTitle;


                                count = count - 14;

                            }
                        }
                    }



                    #endregion

                    #region table_foot

                    string footSonInfo = string.Empty;
                    footSonInfo = ctr.GetPrintTemplate("LiaoXiangPrint", "table_foot");
                    pageLiaoXiangHtml += footSonInfo;
                    #endregion

                    // The accumulated HTML is used only to test, after the loop, whether any
                    // storage sheet was produced.
                    pagesLiaoXiangHtml += pageLiaoXiangHtml;
                    model.AddContent(pageLiaoXiangHtml);
                    // No page break follows the last form, so the job does not end with an empty
                    // page.
                    if (idIndex != arrIds.Length - 1)//最后一个不换页
                    {
                        model.AddNewPage();
                    }
                    pageLiaoXiangHtml = string.Empty;
                }



                // The storage flag is updated for the whole ids string, with Print "1", as soon as
                // any storage sheet HTML exists. This happens before PrintHtml is called.
                if (pagesLiaoXiangHtml != "")
                {
                    DataResult<bool> result = new DataResult<bool>();

                    result = serviceAgent.InvokeServiceFunction<DataResult<bool>>(PrintService.UpdateRepSendLiaoxiangFlag.ToString(), ids, Print);
                    if (result.Ex != null)
                    {
                        // A reported service exception is rethrown into the catch below. The
                        // progress overlay is closed and the pages built so far are discarded, but
                        // print logs written in the first section remain.
                        throw result.Ex;
                    }
                }
                #endregion
                // The job holds three sections in order: all send forms, then all mother-son
                // sheets, then all storage sheets.
                return ctr.PrintHtml(model); ;
            }
            catch (Exception e)
            {
                // The same failure path as AutoPrint: the parent progress overlay is closed, and
                // the error message is passed on with the "data - " prefix.
                Response.Write("<script>parent._closeProgress();</script>");
                return ctr.DealException(new Exception("data - " + e.Message));
            }
        }
    }
}
