/*
 * Serves the stock screens of a web application. View actions open inbound and outbound pages with
 * an empty model and empty dropdown lists. AJAX actions take a scanned label, fill a Stock or
 * HStockOutSap request, call a named back-end function through ServiceAgent, and answer with a
 * short coded string, often followed by a serialized table. Every PrdStockOut call sets INOROUT to
 * "2", the GetStockByMHU and InIsBack lookups set it to "1", and SEQ picks the step run by
 * PrdStockIn_Normal or PrdStockIn_DZ. Session carries state between requests: STOCK holds the last
 * returned Stock, SAPINFO a returned table and SAP the supplier data from BindMakeTable, and
 * several later actions cast these entries and need an earlier call to have filled them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using TELVENEX.PLP.Entity.Sys;
using QMFrameWork.Common.Serialization;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.Entity;
using TELVENEX.PLP.Web.Common;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.Common.Web.Utils;
using QMFrameWork.WebUI.Attribute;

using PLPCommon;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// 库存管理
    /// </summary>
    public class StockController : QController
    {
        /// <summary>
        /// 常规入库
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult StorageIn()
        {
            // Renders the regular inbound page with nothing loaded. The bin dropdown under BINNO
            // starts as an empty list, and InfoList holds a JSON result with a total of 0 and an
            // empty rows array, so the grid draws with no rows.
            MMStockModel model = new MMStockModel();
            List<SelectListItem> resultBins = new List<SelectListItem>();

            ViewData["BINNO"] = resultBins;
            model.InfoList = "{ \"total\":\" 0\", \"rows\":[]}";

            return View("StorageIn", model);
        }

        /// <summary>
        /// 常规入库
        /// </summary>
        /// <returns></returns>
        public ActionResult NoSiteStockIn()
        {
            // The BINNO and WORKSTATION entries both point to the same empty list instance, so
            // both dropdowns start with no options.
            MMStockModel model = new MMStockModel();
            List<SelectListItem> resultBins = new List<SelectListItem>();
            ViewData["BINNO"] = resultBins;
            ViewData["WORKSTATION"] = resultBins;
            return View("NoSiteStockIn", model);
        }
        /// <summary>
        /// 增加自制品入库、出库查询
        /// </summary>
        /// <returns></returns>
        public ActionResult ZStockInOut()
        {
            // Opens the inbound/outbound query page with an empty model and an empty bin list. No
            // service call is made here.
            MMStockModel model = new MMStockModel();
            List<SelectListItem> resultBins = new List<SelectListItem>();
            ViewData["BINNO"] = resultBins;
            return View("ZStockInOut", model);
        }

        /// <summary>
        /// 常规入库：获取库位信息
        /// </summary>
        public ActionResult StoragecheckBinIn(string JBARCODE, string BINNO)
        {
            // Looks up the scanned label through GetStockByMHU as an inbound ("1") request.
            // Replies: "1" plus the message on failure, an empty string on success with no
            // message, otherwise the serialized table. In that last case the returned record and
            // table are also kept in session for the next scan.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            string strReturn = string.Empty;


            // Starts from the record stored by the previous lookup, if any. Only BINID, INOROUT
            // and JBARCODE are overwritten, so all other fields of that earlier record go to the
            // service unchanged.
            if (Session["STOCK"] != null) result = (Stock)Session["STOCK"];

            result.BINID = BINNO;
            result.INOROUT = "1";
            // The client sends the literal text "null" when no bin is chosen, and this maps it to
            // an empty BINID. A real null reference is not caught here and passes through as null.
            if (BINNO == "null")
            {
                result.BINID = "";
            }
            // A null JBARCODE throws NullReferenceException here, before any service call is made.
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            // The length test runs on the trimmed text, but the cut runs on the untrimmed text. A
            // 22-character label keeps its first 20 characters. A 20-character label followed by
            // two spaces passes the test and is sent whole, spaces included.
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }
            //调用数据访问入口
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);

            // The leading "1" marks a failure for the client. The service message follows it
            // directly, with no separator.
            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                // A success with no message returns an empty string and leaves both session
                // entries as they were.
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("");
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    // SAPINFO is written only on this path. StockInByWorkStationNo and
                    // StockInByBin read it back.
                    Session["STOCK"] = model.ReturnModel;
                    Session["SAPINFO"] = model.dt;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }
            }
        }

        /// <summary>
        /// 常规入库：获取库位信息
        /// </summary>
        public ActionResult StoragecheckBinInMsg(string JBARCODE, string BINNO)
        {
            // Runs the same GetStockByMHU lookup as StoragecheckBinIn but encodes the reply
            // differently. A success with no message returns "OK" plus the table. One specific
            // failure message also carries the table. SAPINFO is not updated here.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            string strReturn = string.Empty;


            if (Session["STOCK"] != null) result = (Stock)Session["STOCK"];

            result.BINID = BINNO;
            result.INOROUT = "1";
            if (BINNO == "null")
            {
                result.BINID = "";
            }
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (!model.result)
            {
                // This is an exact text match against the service message. If the wording differs
                // by even one character, the reply falls to the plain "1" branch and the table is
                // dropped.
                if (model.msg == "PLP入库成功,存在差异")
                {
                    return this.Json("1PLP入库成功,存在差异" + JsonConvertHelper.GetSerializes(model.dt));
                }
                else
                {
                    return this.Json("1" + model.msg);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    // Unlike StoragecheckBinIn, a success with no message still returns the table,
                    // prefixed with "OK" so the client can tell it from the other replies.
                    return this.Json("OK" + JsonConvertHelper.GetSerializes(model.dt));
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    Session["STOCK"] = model.ReturnModel;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }
            }
        }

        /// <summary>
        /// 工单入库
        /// </summary>
        /// <returns></returns>
        public ActionResult StorageInByRandom()
        {
            // Opens the work-order inbound page with an empty model only. No ViewData lists are
            // set.
            MMStockModel model = new MMStockModel();

            return View("StorageInByRandom", model);
        }

        /// <summary>
        /// 常规出库
        /// </summary>
        /// <returns></returns>
        public ActionResult StockOut(string viewName)
        {
            // Creates an empty model, fills the work and category dropdowns through BindList, and
            // renders the view named after the action. StockOutByReqType, DZStockOut, NewStockOut,
            // HStockOutByWelding and R3ReqMat repeat this setup.
            MMStockModel model = new MMStockModel();
            BindList();
            return View(model);
        }

        /// <summary>
        /// 常规出库
        /// </summary>
        /// <returns></returns>
        public ActionResult StockOutByReqType(string viewName)
        {
            MMStockModel model = new MMStockModel();
            BindList();
            return View(model);
        }

        /// <summary>
        /// 刀座出库
        /// </summary>
        public ActionResult DZStockOut(string viewName)
        {
            MMStockModel model = new MMStockModel();
            BindList();
            return View(model);
        }
        /// <summary>
        /// 新出库
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public ActionResult NewStockOut(string viewName)
        {
            MMStockModel model = new MMStockModel();
            BindList();
            return View(model);
        }


        /// <summary>
        /// 焊装出库
        /// </summary>
        /// <returns></returns>
        public ActionResult HStockOutByWelding()
        {
            MMStockModel model = new MMStockModel();
            BindList();
            return View(model);
        }

        /// <summary>
        /// 单选出库
        /// </summary>
        public ActionResult OutBySingle()
        {
            // Opens the single-selection outbound page. No dropdown data is prepared, unlike the
            // BindList-based pages.
            MMStockModel model = new MMStockModel();
            return View(model);
        }

        /// <summary>
        /// C壳出库
        /// </summary>
        public ActionResult CpackOut()
        {
            // Opens the C-shell outbound page with an empty model. Labels scanned there are posted
            // to CpackOutSingle.
            MMStockModel model = new MMStockModel();
            return View(model);
        }


        /// <summary>
        /// 新入库
        /// </summary>
        /// <returns></returns>
        public ActionResult NewStockIn(string JBARCODE, string BINID,string BIN, string WORKSTATIONID,  string WORKSTATION)
        {
            // Runs step SEQ 1 of PrdStockIn_Normal for a label. StockInBackMsg and DzStockInFrist
            // use SEQ 2 of the same function. Replies: "1" plus the message on failure, an empty
            // string on a plain success, otherwise an S- or D-prefixed table or a B| pipe record,
            // depending on the message. Nothing from earlier calls is read from session.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = new PublicModel<Stock>();
            Stock result = new Stock();
            DataTable table = new DataTable();
            // Keeps at most the first 20 characters of the upper-cased label; shorter labels are
            // kept whole.
            result.MATHU = JBARCODE.ToUpper();
            if (result.MATHU.Length > 20) result.MATHU = result.MATHU.Substring(0, 20);
            // An empty or null bin or workstation id leaves the Stock default in place, so the
            // service receives no new target for that field.
            if (!string.IsNullOrEmpty(BINID))
            {
                result.NEWBINID = BINID;
            }
            if (!string.IsNullOrEmpty(WORKSTATIONID))
            {
                result.NEWWORKSTATIONID = WORKSTATIONID;
            }
            result.SEQ = 1;
            string strReturn = string.Empty;
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockIn_Normal.ToString(), result);
            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("");
                }
                else
                {
                    // The message is known to be non-empty at this point, so Substring(0, 1)
                    // cannot throw. A message starting with "W" stores the record in session. Any
                    // other first character answers with the workstation data instead.
                    if (model.msg.Substring(0, 1) == "W")
                    {
                        ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                        List<Stock> lstStock = new List<Stock>();
                        lstStock.Add(model.ReturnModel);
                        Session["STOCK"] = model.ReturnModel;
                        // An LGPLA value of "1" gives the prefix "S". Any other value, null
                        // included, gives "D". The table JSON follows the letter directly.
                        string arrStr = model.ReturnModel.LGPLA == "1" ? "S" : "D";
                        return Json(arrStr + JsonConvertHelper.GetSerializes(model.dt));
                    }
                    else
                    {
                        ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                        List<Stock> lstStock = new List<Stock>();
                        lstStock.Add(model.ReturnModel);
                        Stock strStock = model.ReturnModel;
                        // Fields are joined with "|" in this order: the marker B, the workstation
                        // id, the workstation name, then the table JSON. For example: B|12|Line
                        // A|[...].
                        return Json("B|" + strStock.NEWWORKSTATIONID + "|" + strStock.NEWWORKSTATION + "|" + JsonConvertHelper.GetSerializes(model.dt));
                    }
                   
                }
            }
        }

        /// <summary>
        /// Asks NewBinByMatLabel for the bins of a label at a workstation. The service message is
        /// replaced by "1" when the table has rows and "2" when it is empty. For example, three
        /// rows give "1|" followed by the table, and no rows give "2|[]"-style output.
        /// </summary>
        public ActionResult GetBinByWorkStation(string JBARCODE,string WORKSTATIONID)
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = new PublicModel<Stock>();
            Stock result = new Stock();
            DataTable table = new DataTable();
            result.MATHU = JBARCODE.ToUpper();
            if (result.MATHU.Length > 20) result.MATHU = result.MATHU.Substring(0, 20);
            result.NEWWORKSTATIONID = WORKSTATIONID;
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.NewBinByMatLabel.ToString(), result);
            if(model.dt.Rows.Count>0)
            {
                model.msg = "1";
            }
            else
            {
                model.msg = "2";
            }
            return Json(model.msg + "|" + JsonConvertHelper.GetSerializes(model.dt));
        }
        /// <summary>
        /// 刀座入库第一步
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="WORKSTATIONID"></param>
        /// <param name="WORKSTATION"></param>
        /// <returns></returns>
        public ActionResult DzStockInFrist(string JBARCODE,string WORKSTATIONID, string WORKSTATION)
        {
            // First dagger-seat inbound step. It runs SEQ 2 of PrdStockIn_Normal with the
            // workstation id and name. Every reply carries the table, prefixed with E for failure,
            // C for success with no message, or W for success with a message.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.MATHU = JBARCODE.ToUpper();
            if (!string.IsNullOrEmpty(WORKSTATIONID))
            {
                result.NEWWORKSTATIONID =WORKSTATIONID;
            }
            if(!string.IsNullOrEmpty(WORKSTATION))
            {
                result.NEWWORKSTATION = WORKSTATION;
            }
            result.SEQ = 2;
            // Here the label travels in MATHU, not JBARCODE. It is cut to 20 characters under the
            // same trimmed-length test used elsewhere.
            if (result.MATHU.Trim().Length > 20)
            {
                result.MATHU = result.MATHU.Substring(0, 20);
            }
            string strReturn = string.Empty;
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockIn_Normal.ToString(), result);
            if (!model.result)
            {
                return this.Json("E" + JsonConvertHelper.GetSerializes(model.dt));
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("C" + JsonConvertHelper.GetSerializes(model.dt));
                }
                else
                {
                    return this.Json("W" + JsonConvertHelper.GetSerializes(model.dt));
                }
            }

        }
        /// <summary>
        /// 刀座入库第二步
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult StorageInDZOK(string JBARCODE,string BINNO,string BinID,string ConfirmBInNO,string flag)
        {
            // Second dagger-seat inbound step through PrdStockIn_DZ. It sends the bin number and
            // id, and replies with the result, the message, MATERIALNO, CREATETIME and the table,
            // joined by "|".
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.NEWBIN = BINNO;
            result.NEWBINID = BinID;
            result.MATHU = JBARCODE.ToUpper();
            if (result.MATHU.Trim().Length > 20)
            {
                result.MATHU = result.MATHU.Substring(0, 20);
            }
            // A flag of "2" selects SEQ 3. Any other value, including null or an empty string,
            // selects SEQ 4.
            result.SEQ = flag == "2" ? 3 : 4;//如果没有创建前台单据，执行自动执行入库前先创建单据
            string strReturn = string.Empty;
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockIn_DZ.ToString(), result);
            // ReturnModel is read without a check, on failure too. If the service returns no
            // record, this line throws NullReferenceException and no reply is built.
            string baozhuangbiaozhun = model.ReturnModel.MATERIALNO;
            string chuangxindate = model.ReturnModel.CREATETIME.ToString();
            // model.result is a bool, so the first field is "True" or "False". For example:
            // True|msg|M100|<time>|[...].
            return Json(model.result + "|" + model.msg + "|" + baozhuangbiaozhun + "|" + chuangxindate + "|" + JsonConvertHelper.GetSerializes(model.dt));
        }

        /// <summary>
        /// 工单入库
        /// </summary>
        /// <returns></returns>
        public ActionResult R3ReqMat()
        {
            MMStockModel model = new MMStockModel();
            BindList();
            return View(model);
        }

        /// <summary>
        /// 获取入库单信息
        /// </summary>
        /// <returns></returns>
        public ActionResult StockIn(string MATHU)
        {
            // Checks a label through InIsBack as an inbound request. JBARCODE gets the
            // upper-cased, possibly truncated label, while MATHU keeps the text exactly as sent. A
            // null MATHU throws at ToUpper.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.JBARCODE = MATHU.ToUpper();
            result.MATHU = MATHU;
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }
            string strReturn = string.Empty;
            //调用数据访问入口
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.InIsBack.ToString(), result);

            // Uses the same reply scheme as StoragecheckBinIn. The record is stored in STOCK only
            // when a success carries a message.
            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("");
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    Session["STOCK"] = model.ReturnModel;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }
            }

        }

        /// <summary>
        /// 工单入库回退录料号判断
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <returns></returns>
        public ActionResult StockInBackMsg(string JBARCODE)
        {
            // Runs SEQ 2 of PrdStockIn_Normal for the label, the same step DzStockInFrist uses.
            // The reply format here follows StoragecheckBinInMsg instead: "OK" plus the table, "1"
            // plus the message, or the table alone.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.MATHU = JBARCODE.ToUpper();
            result.SEQ = 2;
            if (result.MATHU.Trim().Length > 20)
            {
                result.MATHU = result.MATHU.Substring(0, 20);
            }
            string strReturn = string.Empty;
            //调用数据访问入口
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockIn_Normal.ToString(), result);
            if (!model.result)
            {

                // The exact failure text "入库失败" is the only failure that also returns the table.
                // Any other failure returns just the message.
                if (model.msg == "入库失败")
                {
                    return this.Json("1入库失败" + JsonConvertHelper.GetSerializes(model.dt));
                }
                else
                {
                    return this.Json("1" + model.msg);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("OK" + JsonConvertHelper.GetSerializes(model.dt));
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    Session["STOCK"] = model.ReturnModel;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }

            }

        }

        /// <summary>
        /// 扫描记录库位变更入库
        /// </summary>
        public ActionResult StockInBinChange(string JBARCODE)
        {

            // Checks a label through GetStockByMHU and reports only pass or fail. It replies "1"
            // plus the message or an empty string, and never touches session.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }
            string strReturn = string.Empty;

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                return this.Json("");
            }

        }

        /// <summary>
        /// 工单入库保存方法
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="CORPCODE"></param>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult StorageInBySecond(string JBARCODE, string CORPCODE, string BINNO)
        {

            // Resubmits the record from the previous lookup with a new bin. It replies with an
            // empty string on success and "1" plus the message on failure.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            string strReturn = string.Empty;
            // This replaces the freshly created Stock. If STOCK is missing from session, result
            // becomes null and the next line throws NullReferenceException, so a lookup that
            // stores STOCK must run first.
            result = (Stock)Session["STOCK"];
            result.BINID = BINNO;
            result.INOROUT = "1";
            if (BINNO == "null")
            {
                result.BINID = "";
            }

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (model.result)
            {
                return this.Json("");
            }
            else
            {
                strReturn = "1" + model.msg;
                return this.Json(strReturn);
            }
        }

        /// <summary>
        /// 工单入库保存方法
        /// </summary>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult StorageInByThird(string BINNO)
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            string strReturn = string.Empty;
            result = (Stock)Session["STOCK"];
            // Unlike StorageInBySecond, this writes BINNO rather than BINID. When the text "null"
            // arrives, BINID is cleared but BINNO keeps the literal "null".
            result.BINNO = BINNO;
            result.INOROUT = "1";
            if (BINNO == "null")
            {
                result.BINID = "";
            }

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (model.result)
            {
                return this.Json("");
            }
            else
            {

                strReturn = "1" + model.msg;

                return this.Json(strReturn);
            }
        }

        /// <summary>
        /// 实物库位与系统库位不一致，判断是否更新系统库位
        /// </summary>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult YesOrNo(string BINNO)
        {
            // Makes no service call. It compares the bin number on the stored record with the
            // scanned one and answers "2" when they differ, or an empty string when they match.
            // Missing session data throws NullReferenceException.
            Stock result = new Stock();
            result = (Stock)Session["STOCK"];
            // This is an ordinal string comparison, so "a01" and "A01" count as different bins. A
            // null stored BINNO differs from any non-null input.
            if (result.BINNO != BINNO)
            {
                return this.Json("2");
            }
            else
            {
                return this.Json("");
            }
        }

        /// <summary>
        /// 自由入库
        /// </summary>
        /// <returns></returns>
        public ActionResult StockInByRandom(string JBARCODE)
        {
            // Free inbound lookup through InIsBack. A returned record is stored in STOCK and sent
            // back as a one-element JSON list.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }
            string strReturn = string.Empty;
            List<Stock> lstStock = new List<Stock>();

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.InIsBack.ToString(), result);
            // The record check comes first. A non-null ReturnModel is answered with the record
            // even when model.result is false, so the failure message is dropped in that case.
            if (model.ReturnModel != null)
            {
                Session["STOCK"] = model.ReturnModel;
                lstStock.Add(model.ReturnModel);
                return Json(JsonConvertHelper.GetSerializes(lstStock));
            }
            else if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                // When there is no record, a success that carries a message is marked with "2". A
                // plain success returns an empty string.
                if (!string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("2" + model.msg);
                }
                return this.Json("");
            }

        }

        /// <summary>
        /// 单选出库
        /// </summary>
        public ActionResult StockOutBySingle(string MATHU)
        {
            // Books a single label outbound through PrdStockOut. The label goes into both JBARCODE
            // and MATHU, with no upper-casing or truncation. Any non-empty message is returned as
            // it is, whether the call succeeded or failed.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = MATHU;//组件ID
            result.MATHU = MATHU;
            result.INOROUT = "2";
            //调用数据访问入口
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (!string.IsNullOrEmpty(model.msg))
                {
                    return this.Json(model.msg);
                }
                return this.Json("");
            }
            catch (Exception ex)
            {

                // Exceptions from the service call are not answered with JSON. They propagate to
                // the MVC pipeline.
                throw ex;
            }
        }

        /// <summary>
        /// C壳出库
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult CpackOutSingle(string MATHU)
        {
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = MATHU;//组件ID
            result.MATHU = MATHU;
            result.INOROUT = "2";
            // CPACKFLG "1" is the only field that separates this request from StockOutBySingle.
            // The reply scheme is the same.
            result.CPACKFLG = "1";
            //调用数据访问入口
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (!string.IsNullOrEmpty(model.msg))
                {
                    return this.Json(model.msg);
                }
                return this.Json("");
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// 齐套品出库
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult MustOut(string MATHU)
        {
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = MATHU;//组件ID
            result.MATHU = MATHU;
            result.INOROUT = "2";
            // MustOut "1" marks the request as a complete-set outbound. Everything else matches
            // StockOutBySingle.
            result.MustOut = "1";
            //调用数据访问入口
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (!string.IsNullOrEmpty(model.msg))
                {
                    return this.Json(model.msg);
                }
                return this.Json("");
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 焊装登入出库
        /// </summary>
        /// <param name="JBARCODES"></param>
        /// <returns></returns>
        public ActionResult HStockOutByWeldingJ(string JBARCODES)
        {

            // Sends the JBARCODES string whole, as one JBARCODE value, with no upper-casing or
            // truncation. It replies with an empty string on success, even if the service returned
            // a message, and with the message on failure.
            PublicModel<Stock> model = new PublicModel<Stock>();
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = JBARCODES;//组件ID
            result.INOROUT = "2";
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    // strRecord is still empty here, so a success always ends in the empty-string
                    // reply below.
                    strRecord = "" + strRecord;
                }
                else
                {
                    strRecord = model.msg;
                }
                if (!string.IsNullOrEmpty(strRecord))
                {
                    return this.Json(strRecord);
                }
                return this.Json("");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 焊装出库
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult HStockOut(string MATHU)
        {
            // Outbound for one label. The whole PublicModel is serialized and sent as plain
            // content, not through Json(), so the client gets result, msg, dt and the record
            // together.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = MATHU;//组件ID
            result.MATHU = MATHU;
            result.INOROUT = "2";
            //调用数据访问入口
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    // The message is cleared on success, so the client can treat any non-empty msg
                    // in the serialized model as a failure text.
                    model.msg = "";
                }
                else
                {
                }
                // This log line runs after the clearing step, so a successful call logs an empty
                // message.
                PLPLog.WriteLogOutInfo("", "出库是否要货返前台：条码号：" + MATHU + "Msg：" + model.msg);
                return this.Content(JsonConvertHelper.GetSerializes(model));
            }
            catch (Exception ex)
            {
                // The failure is logged with the full exception text, then rethrown with "throw;",
                // which keeps the original stack trace.
                PLPLog.WriteLogOutInfo("", "出库要货出库异常：条码号：" + MATHU + "消息：" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 过账
        /// </summary>
        /// <param name="JBARCODES"></param>
        /// <returns></returns>
        public ActionResult ReqStockOut(string JBARCODES)
        {

            // Posts the outbound booking and returns the service message as it is, whether the
            // call succeeded or failed. The client cannot tell success from failure by the reply
            // alone.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = JBARCODES;//组件ID
            result.INOROUT = "2";

            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                strRecord = model.msg;
                return this.Json(strRecord);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 刀座单位要货出库
        /// </summary>
        /// <param name="JBARCODES"></param>
        /// <returns></returns>
        public ActionResult DZDWStockOut(string JBARCODES)
        {

            // Same request and serialized-model reply as HStockOut, with the message cleared on
            // success, but without the log lines.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = JBARCODES;//组件ID
            result.INOROUT = "2";

            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    model.msg = "";
                }
                else
                {
                }
                return this.Content(JsonConvertHelper.GetSerializes(model));
            }
            catch (Exception)
            {
                throw;
            }
        }






        /// <summary>
        /// 刀座单位要货齐套出库
        /// </summary>
        /// <param name="JBARCODES"></param>
        /// <returns></returns>
        public ActionResult DZDWMustOutReq(string JBARCODES)
        {

            // Complete-set variant of the dagger-seat outbound (MustOut "1"). It replies with an
            // empty string on success and the message on failure. MustOutReq1 repeats this
            // exactly.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = JBARCODES;//组件ID
            result.INOROUT = "2";
            result.MustOut = "1";
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    strRecord = "";
                }
                else
                {
                    strRecord = model.msg;
                }
                if (!string.IsNullOrEmpty(strRecord))
                {
                    return this.Json(strRecord);
                }
                return this.Json("");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 齐套品要货
        /// </summary>
        /// <param name="JBARCODES"></param>
        /// <returns></returns>
        public ActionResult MustOutReq(string JBARCODES)
        {

            // Sends the same request as DZDWMustOutReq but answers with the whole serialized
            // model, its message cleared on success.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = JBARCODES;//组件ID
            result.INOROUT = "2";
            result.MustOut = "1";
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    model.msg = "";
                }
                else
                {
                }
                return this.Content(JsonConvertHelper.GetSerializes(model));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 齐套品要货
        /// </summary>
        /// <param name="JBARCODES"></param>
        /// <returns></returns>
        public ActionResult MustOutReq1(string JBARCODES)
        {

            // Sends the same request as MustOutReq. The only difference is the reply: a plain
            // message string instead of the serialized model.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = JBARCODES;//组件ID
            result.INOROUT = "2";
            result.MustOut = "1";
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    strRecord = "";
                }
                else
                {
                    strRecord = model.msg;
                }
                if (!string.IsNullOrEmpty(strRecord))
                {
                    return this.Json(strRecord);
                }
                return this.Json("");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 获取工序信息
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult BindWorkTable(string MATHU)
        {
            try
            {
                ServiceAgent equipService = GetServiceAgent();
                // BindWorkTable is called with the label and an empty string as its two arguments.
                // The returned table is serialized as it is.
                DataTable dtResult = equipService.InvokeServiceFunction<DataTable>(BusService.BindWorkTable.ToString(), MATHU, "");
                return this.Json(JsonConvertHelper.GetSerializes(dtResult));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取工序信息
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <returns></returns>
        public ActionResult NewBindWorkTable(string JBARCODE)
        {
            ServiceAgent equipService = GetServiceAgent();
            DataTable dtResult = new DataTable();
            // Calls the same BindWorkTable function as above, but with the value named JBARCODE
            // and without a try block.
            dtResult = equipService.InvokeServiceFunction<DataTable>(BusService.BindWorkTable.ToString(), JBARCODE, "");
            return this.Json(JsonConvertHelper.GetSerializes(dtResult));
        }
        /// <summary>
        /// 获取物料类别
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult BindMatSortTable(string MATHU)
        {
            try
            {
                ServiceAgent equipService = GetServiceAgent();
                // Fetches the material category table for the label and returns it serialized.
                DataTable dtResult = equipService.InvokeServiceFunction<DataTable>(BusService.BindMatSortTable.ToString(), MATHU);
                return this.Json(JsonConvertHelper.GetSerializes(dtResult));
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 获取模具号信息
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="WORKNO"></param>
        /// <param name="MATSORTNO"></param>
        /// <returns></returns>
        public ActionResult BindMakeTable(string JBARCODE, string WORKNO, string MATSORTNO)
        {
            try
            {
                // Asks SupplyReqSAPMake for suppliers for a label, workstation and category. A
                // failure, or a finished request (STATUS 9), is answered with script that writes
                // text into the calling page and closes the window. Otherwise the data is kept in
                // Session["SAP"] for Save, and the supplier rows are shown in the SelectMake view.
                string strReturn = "";
                MMStockModel gModel = new MMStockModel();
                ServiceAgent equipService = GetServiceAgent();
                PublicModel<HStockOutSap> model = null;
                HStockOutSap result = new HStockOutSap();
                result.WORKSTATIONNO = WORKNO;
                result.MATSORT = MATSORTNO;
                // Keeps at most the first 20 characters of the label.
                result.JBARCODE = JBARCODE.Length > 20 ? JBARCODE.Substring(0, 20) : JBARCODE;
                // Both tables are sent as empty tables rather than null.
                result.TABLEMAKE = new DataTable();
                result.ET_ITA = new DataTable();
                string strReturn1 = string.Empty;

                model = equipService.InvokeServiceFunction<PublicModel<HStockOutSap>>(BusService.SupplyReqSAPMake.ToString(), result);
                if (!model.result)
                {
                    // No view is rendered on failure. The script writes the service message into
                    // the MinPrice element of dialogArguments or parent, then closes the window.
                    return GetJsViewResult(string.Format("(window.dialogArguments || parent).document.getElementById('MinPrice').innerText='" + model.msg + "';" + "window.opener=null;" + "window.close();", AppResource.SaveMessge));
                }
                // A successful call with STATUS 9 writes "要货成功" into MinPriceG and closes the
                // window. Session["SAP"] is not written on this path.
                if (model.result && model.STATUS == 9)
                {
                    return GetJsViewResult(string.Format("(window.dialogArguments || parent).document.getElementById('MinPriceG').innerText='要货成功';" + "window.opener=null;" + "window.close();", AppResource.SaveMessge));
                }
                else
                {
                    Session["SAP"] = model.ReturnModel;
                }

                MakeModel Emodel = new MakeModel();
                gModel.ResultList = new List<MakeModel>();
                // Each TABLEMAKE row becomes one MakeModel through ConvertToEntity, in table
                // order. An empty table renders SelectMake with an empty list.
                foreach (DataRow dr in model.ReturnModel.TABLEMAKE.Rows)
                {
                    Emodel = new MakeModel();
                    Emodel = PublicFunction.ConvertToEntity<MakeModel>(model.ReturnModel.TABLEMAKE, dr);
                    gModel.ResultList.Add(Emodel);
                }
                return View("SelectMake", gModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 绑定下拉列表(工位信息，工序信息)
        /// </summary>
        private void BindList()
        {
            // Both ListWork and ListMatSort point to the same empty list instance, so the two
            // dropdowns start with no options.
            List<SelectListItem> dataList = new List<SelectListItem>();
            SelectListItem item = new SelectListItem();
            List<SelectListItem> resultWorks = new List<SelectListItem>();
            ViewData["ListWork"] = resultWorks;
            ViewData["ListMatSort"] = resultWorks;
        }

        public ActionResult Save(string make)
        {
            try
            {
                // Completes the supplier request saved by BindMakeTable. Every error, including a
                // missing Session["SAP"] or an unmatched supplier, is caught and returned as
                // message text instead of being thrown.
                string mesg = string.Empty;
                ServiceAgent equipService = GetServiceAgent();
                HStockOutSap sapmodel = new HStockOutSap();
                sapmodel = (HStockOutSap)Session["SAP"];
                PublicModel<HStockOutSap> model = null;
                // Keeps only the TABLEMAKE rows whose LIFNR equals make, with single quotes
                // doubled. For example, A'B becomes LIFNR = 'A''B', and a null make filters on ''.
                // If no row matches, CopyToDataTable throws InvalidOperationException, and its
                // message is returned by the catch below.
                sapmodel.TABLEMAKE = sapmodel.TABLEMAKE.Select("LIFNR = '" + (make ?? "").Replace("'", "''") + "'").CopyToDataTable();

                model = equipService.InvokeServiceFunction<PublicModel<HStockOutSap>>(BusService.SupplyReqSAPSave.ToString(), sapmodel);
                if (model.result)
                {
                    return Json("");
                }
                else
                {
                    mesg = model.msg;
                    return Json(mesg);
                }
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }

        /// <summary>
        /// 供应商要货
        /// </summary>
        /// <param name="make"></param>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult SaveH(string make, string MATHU)
        {
            try
            {
                // Requests supplies through SupplyReqSAP. The selected make value is placed in
                // WORKSTATIONID, and the label is sent in both JBARCODE and MATHU. Replies are an
                // empty string on success or the result message otherwise.
                string mesg = string.Empty;
                ServiceAgent equipService = GetServiceAgent();
                Stock result = new Stock();
                result.WORKSTATIONID = make;
                result.JBARCODE = MATHU;
                result.MATHU = MATHU;
                DataResult<ImportMessage> model = new DataResult<ImportMessage>();
                model = equipService.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SupplyReqSAP.ToString(), result);

                if (model.IsSuccess)
                {
                    return Json("");
                }
                else
                {
                    return Json(model.Msg);
                }
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }

        /// <summary>
        /// 工单入库PPC拉动物料条码判断提示
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult CheckR3Mat(string JBARCODE)
        {
            // Passes the raw label, with no upper-casing or truncation, to SuppReqIPPCMsg. Any
            // returned message is shown as it is. An exception becomes its message text rather
            // than an error response.
            ServiceAgent serviceAgent = GetServiceAgent();
            DataResult model = new DataResult();
            try
            {
                //调用数据访问入口
                model = serviceAgent.InvokeServiceFunction<DataResult>(BusService.SuppReqIPPCMsg.ToString(), JBARCODE);

                if (!string.IsNullOrEmpty(model.Msg))
                {
                    return this.Json(model.Msg);
                }

                return this.Json("");
            }
            catch (Exception ex)
            {
                return this.Json(ex.Message);
            }
        }

        /// <summary>
        /// 取消备注
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult CancelRemark(string MATHU)
        {
            try
            {
                // Deletes the remark entry for the label. The returned DataResult is not examined,
                // so the reply is an empty string unless the call throws.
                ServiceAgent equipService = GetServiceAgent();
                DataResult<int> model = null;
                model = equipService.InvokeServiceFunction<DataResult<int>>(BusService.DelStapOneSN.ToString(), MATHU);
                return Json("");

            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }
        }

        /// <summary>
        /// 扫描记录工位变更入库
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="WORKSTATIONNO"></param>
        /// <returns></returns>
        public ActionResult StockInByWorkStationNo(string JBARCODE, string WORKSTATIONNO)
        {
            // Resends the last stored record with a new workstation through GetStockByMHU. It uses
            // the same reply scheme as StoragecheckBinIn, but writes only STOCK, not SAPINFO.
            DataTable Result = new DataTable();
            if (Session["SAPINFO"] != null) Result = (DataTable)Session["SAPINFO"];

            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;

            Stock result = new Stock();
            string strReturn = string.Empty;

            if (Session["STOCK"] != null) result = (Stock)Session["STOCK"];

            result.INOROUT = "1";
            // The text "null" clears WORKSTATIONID. Any other value, including a real null, is
            // copied as it is.
            if(WORKSTATIONNO == "null")
            {
                result.WORKSTATIONID = "";
            }
            else
            result.WORKSTATIONID = WORKSTATIONNO;
            // The bin comes from the workstation (else the label), not from an earlier scan's record.
            result.BINID = "";
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("");
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    Session["STOCK"] = model.ReturnModel;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }
            }
        }

        /// <summary>
        /// 扫描记录库位变更入库
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult StockInByBin(string JBARCODE, string BINNO)
        {
            // Resends the last stored record with a new bin through GetStockByMHU. Unlike
            // StoragecheckBinIn, it leaves SAPINFO as it was.
            DataTable Result = new DataTable();
            if (Session["SAPINFO"] != null) Result = (DataTable)Session["SAPINFO"];

            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;

            Stock result = new Stock();
            string strReturn = string.Empty;

            if (Session["STOCK"] != null) result = (Stock)Session["STOCK"];

            result.INOROUT = "1";
            // BINID is set on both branches, so the bin from the stored record never carries over
            // into this request.
            if (BINNO == "null")
            {
                result.BINID = "";
            }
            else
                result.BINID = BINNO;
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("");
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    Session["STOCK"] = model.ReturnModel;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }
            }
        }

        #region 刀座入库
        /// <summary>
        /// 刀座入库
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult DzStorageIn()
        {
            // Opens the dagger-seat inbound page with empty bin and workstation lists, which share
            // one instance. The grid starts from an empty JSON result with a total of 0.
            MMStockModel model = new MMStockModel();
            model.InfoList = "{ \"total\":\" 0\", \"rows\":[]}";
            List<SelectListItem> resultBins = new List<SelectListItem>();
            ViewData["BINNO"] = resultBins;
            ViewData["WORKSTATION"] = resultBins;

            return View("DzStorageIn", model);
        }

        #region 刀座入库
        /// <summary>
        /// 刀座入库
        /// </summary>
        /// <returns></returns>
        public ActionResult StorageInDZ()
        {
            // Opens the second dagger-seat inbound page with only an empty bin list.
            MMStockModel model = new MMStockModel();
            List<SelectListItem> resultBins = new List<SelectListItem>();
            ViewData["BINNO"] = resultBins;

            return View("StorageInDZ", model);
        }

        /// <summary>
        /// 刀座入库扫描
        /// </summary>
        /// <param name="JBARCODE"></param>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult StorageInDZSave(string JBARCODE, string BINNO)
        {
            // Dagger-seat scan through GetStockByMHU, writing the bin to BINNO. Here "1" plus the
            // message marks success and "2" plus the message marks failure, the opposite of the
            // "1" failure prefix used by most actions in this controller.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            string strReturn = string.Empty;


            if (Session["STOCK"] != null) result = (Stock)Session["STOCK"];

            result.BINNO = BINNO;
            result.INOROUT = "1";
            if (BINNO == "null")
            {
                result.BINID = "";
            }
            result.JBARCODE = JBARCODE.ToUpper();
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }

            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);
            if (model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                return this.Json("2" + model.msg);
            }


        }
        #endregion
        #endregion

        /// <summary>
        /// 供应商齐套出库
        /// </summary>
        /// <param name="MATHU">条码号</param>
        /// <param name="WORKNO"></param>
        /// <param name="MATSORTNO"></param>
        /// <returns></returns>
        public ActionResult SupplierReq(string MATHU, string WORKNO, string MATSORTNO)
        {
            // Calls SuppReqTrySuccess with label, workstation and category, and returns its
            // message whether or not the call succeeded.
            DataResult model = new DataResult();
            Stock result = new Stock();
            result.MATHU = MATHU;
            result.WORKSTATIONNO = WORKNO;
            result.MATSORT = MATSORTNO;
            try
            {
                ServiceAgent equipService = GetServiceAgent();
                model = equipService.InvokeServiceFunction<DataResult>(BusService.SuppReqTrySuccess.ToString(), result);
                return this.Json(model.Msg);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// FIFO出库
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult FIFOStockOut(string MATHU)
        {
            // FIFO outbound for one label, marked by FIFOFLAG "1". The message is cleared on
            // success, the reply is the whole serialized model as content, and the same log lines
            // as HStockOut are written.
            PublicModel<Stock> model = null;
            string strRecord = string.Empty;
            ServiceAgent serviceAgent = GetServiceAgent();
            Stock result = new Stock();
            result.JBARCODE = MATHU;//组件ID
            result.MATHU = MATHU;
            result.INOROUT = "2";
            result.FIFOFLAG = "1";
            //调用数据访问入口
            try
            {
                model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(PLPService.PrdStockOut.ToString(), result);
                if (model.result)
                {
                    model.msg = "";
                }
                else
                {
                }
                PLPLog.WriteLogOutInfo("", "出库是否要货返前台：条码号：" + MATHU + "Msg：" + model.msg);
                return this.Content(JsonConvertHelper.GetSerializes(model));
            }
            catch (Exception ex)
            {
                PLPLog.WriteLogOutInfo("", "出库要货出库异常：条码号：" + MATHU + "消息：" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 整装机入库
        /// </summary>
        /// <param name="MATHU"></param>
        /// <returns></returns>
        public ActionResult StockInZZJ(string MATHU)
        {
            // Whole-machine inbound. It prepares the request like StockIn but calls GetStockByMHU
            // instead of InIsBack, and uses the same reply and session scheme.
            ServiceAgent serviceAgent = GetServiceAgent();
            PublicModel<Stock> model = null;
            Stock result = new Stock();
            result.JBARCODE = MATHU.ToUpper();
            result.MATHU = MATHU;
            result.INOROUT = "1";
            if (result.JBARCODE.Trim().Length > 20)
            {
                result.JBARCODE = result.JBARCODE.Substring(0, 20);
            }
            string strReturn = string.Empty;
            //调用数据访问入口
            model = serviceAgent.InvokeServiceFunction<PublicModel<Stock>>(BusService.GetStockByMHU.ToString(), result);

            if (!model.result)
            {
                return this.Json("1" + model.msg);
            }
            else
            {
                if (string.IsNullOrEmpty(model.msg))
                {
                    return this.Json("");
                }
                else
                {
                    ModelHandler<Stock> modelHandler = new ModelHandler<Stock>();
                    List<Stock> lstStock = new List<Stock>();
                    lstStock.Add(model.ReturnModel);
                    Session["STOCK"] = model.ReturnModel;
                    return Json(JsonConvertHelper.GetSerializes(model.dt));
                }
            }

        }


    }
}
