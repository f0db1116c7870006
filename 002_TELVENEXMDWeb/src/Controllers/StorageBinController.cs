/*
 * Maintains storage bin master data. It covers an edit form with the bin's material list, a save
 * that checks for duplicates and stock, delete, a paged list, Excel export, import and template
 * download, partial views for input boxes, AJAX checks, bulk lock and unlock, and an SAP sync.
 * Each action fills a StorageBin or StorageBinModel and calls a DictService function through the
 * service agent. Form actions end either by re-rendering a view with a message or with a script
 * that refreshes the parent list, shows a title and closes the popup. StorageBinList and GetList
 * share the selection buffer, so a list opened with callBack=true keeps the last filter. Lock
 * flags are booleans on the model and "1"/"0" strings on the entity.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    ///仓储字典库位主档--Controller
    /// </summary>
    public class StorageBinController : QController
    {
        #region MVC框架方法
        // 
        // GET: /StorageBin/
        public ActionResult Index()
        {
            // Renders the default view with no model.
            return View();
        }

        #region 页面编辑
         /// <summary>
        /// 显示新增编辑界面
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult StorageBinEdit()
        {
            StorageBinModel smodel = new StorageBinModel();
            // BINID carries five comma-separated parts in a fixed order: bin id, bin number, plant
            // id, company id and line id, e.g. "B1,01,W1,C1,L1". Fewer parts throw inside the try,
            // and the catch returns the popup-closing script with the message.
            string Keys = Request.Params["BINID"];
            StorageBin storage = new StorageBin();
            ServiceAgent agent = GetServiceAgent();
            int j = 0; 
            try
            {
                if (!string.IsNullOrEmpty(Keys))
                {
                    string[] values = Keys.Split(',');
                    storage.BINID = values[0];
                    storage.BINNO = values[1];
                    storage.WERKSID = values[2];
                    storage.CORPID = values[3];
                    storage.LINEID = values[4];
                    // The service result replaces the key-only object and supplies the bin's
                    // MaterialStorageBin list used below.
                    storage = agent.InvokeServiceFunction<StorageBin>(DictService.GetBinInfo.ToString(), storage);
                    smodel = CopyToModel<StorageBinModel, StorageBin>(storage); 
                    // The original line id and number go into hidden fields. SingleTableSave reads
                    // HiddeLineId to require a line and to compare it with the posted line.
                    smodel.HiddeLineId=storage.LINEID;
                    smodel.HiddeLineNO = storage.LINENO;
                    // Only "1" ticks a lock box; any other value leaves the model default of
                    // false.
                    if (storage.INLOCK == "1")
                    {
                        smodel.INSTORAGELOCK = true;
                    }
                    if (storage.OUTLOCK == "1")
                    {
                        smodel.OUTSTORAGELOCK = true;
                    }
                }
                else
                {
                    // A new bin gets an empty material list, so the loop below yields no rows, and
                    // company and plant start as empty strings.
                    storage.MaterialStorageBin = new List<MaterialStorageBin>();
                    smodel.CORPID = "";
                    smodel.WERKSID = "";
                }
                DateGridResult<MaterialStorageBin> datas = new DateGridResult<MaterialStorageBin>();
                datas.Rows = new List<MaterialStorageBin>();
                // Seq counts only kept rows from 1. Rows with an empty MATERIALID are skipped
                // without using a number, so materials [A, "", B] get Seq 1 and 2.
                j = 1;
                foreach (var row in storage.MaterialStorageBin)
                {
                    if (string.IsNullOrEmpty(row.MATERIALID)) continue;
                    // DeleteAction holds the client-side call text deleteMatNo('id') for that
                    // row's material.
                    datas.Rows.Add(new MaterialStorageBin()
                    {
                         Seq = j,
                         BINID = row.BINID,
                         MATERIALID = row.MATERIALID,
                         MATERIALNO = row.MATERIALNO,
                         MATERIALNAME = row.MATERIALNAME,
                         WERKSNO = row.WERKSNO,
                         DeleteAction = "deleteMatNo('" + row.MATERIALID + "')",
                    });
                    j = j + 1;
                } 
                // The grid JSON is carried in MatNoList. SingleTableSave deserialises that same
                // field back into MaterialStorageBin.
                smodel.MatNoList = datas.GetJsonSource();
                return View(smodel);
            }
            catch (Exception ex)
            {
                // The message is JavaScript-encoded because it is placed inside a single-quoted
                // script string.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }
           
        }
        /// <summary>
        /// 保存修改或新增信息
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult SingleTableSave(StorageBinModel saveModel)
        {
            StorageBin storageBin = null;
            StorageBin isExit = new StorageBin();
            int j = 0;
            string result = string.Empty;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                // With no HiddeType, the form must carry a line id or the edit view returns with a
                // message. With a HiddeType value no line is required, and on update the line is
                // cleared below.
                if (string.IsNullOrEmpty(Request.Params["HiddeType"]))
                {
                    if (string.IsNullOrEmpty(Request.Params["HiddeLineId"]))
                    {
                        SetMessage("线路不能为空！"); return View("StorageBinEdit", saveModel);
                    }
                }
                storageBin = CopyToModel<StorageBin, StorageBinModel>(saveModel);
                // The material grid posted back as JSON becomes the bin's material list.
                storageBin.MaterialStorageBin = JsonConvertHelper.GetDeserialize<List<MaterialStorageBin>>(saveModel.MatNoList);

                // ValidateBin looks for an existing bin matching this one; null means no match.
                // Its result drives the duplicate check on add and the stock check on update.
                isExit = agent.InvokeServiceFunction<StorageBin>(DictService.ValidateBin.ToString(),storageBin );
                // The model's booleans become the entity's "1"/"0" lock strings.
                if (saveModel.INSTORAGELOCK)
                {
                    storageBin.INSTORAGELOCK = "1";
                }
                else
                {
                    storageBin.INSTORAGELOCK = "0";
                }
                if (saveModel.OUTSTORAGELOCK)
                {
                    storageBin.OUTSTORAGELOCK = "1";
                }
                else
                {
                    storageBin.OUTSTORAGELOCK = "0";
                }
                // An empty line normalises both line fields to "". Otherwise LINEID is cut to its
                // first 36 characters. A shorter value throws ArgumentOutOfRangeException, which
                // the catch shows on the edit view.
                if (string.IsNullOrEmpty(storageBin.LINEID))
                {
                    storageBin.LINEID = "";
                    storageBin.LINENO = "";
                }
                else
                {
                    storageBin.LINEID = storageBin.LINEID.Substring(0, 36);
                }
                // An empty BINID takes the add path; a filled one takes the update path.
                if (string.IsNullOrEmpty(storageBin.BINID))
                {
                    if (isExit != null)
                    {
                        if (string.IsNullOrEmpty(Request.Params["HiddeType"]))
                        {
                            // In this branch BINID is empty, so the first operand is true and the
                            // test reduces to isExit.FLGDEL == "0". Any match that is not flagged
                            // deleted blocks the add.
                            if ((string.IsNullOrEmpty(storageBin.BINID)
                                || (!string.IsNullOrEmpty(Request.Params["HiddeLineId"])
                                && storageBin.LINEID != (Request.Params["HiddeLineId"]))) && isExit.FLGDEL == "0")
                            {
                                SetMessage("存在相同数据！");
                                return View("StorageBinEdit", saveModel);
                            }

                        }
                        else
                        {
                            // With HiddeType set, any match not flagged deleted also blocks the
                            // add. BinIds is given a value before the edit view is re-rendered.
                            if (isExit.FLGDEL == "0")
                            {
                                SetMessage("存在相同数据！");
                                saveModel.BinIds = "ss";
                                return View("StorageBinEdit", saveModel);
                            }
                        }

                    }
                    // TYPEFLAG stores HiddeType as posted, which is null when the field is absent.
                    storageBin.TYPEFLAG = Request.Params["HiddeType"];
                    j = agent.InvokeServiceFunction<int>(DictService.AddBin.ToString(), storageBin);
                }
                else
                {
                    if (isExit != null)  //修改数据
                    {
                        if (string.IsNullOrEmpty(Request.Params["HiddeType"]))
                        {

                        }
                        else
                        {
                            // With HiddeType set, an update clears the line and overrides the
                            // truncated LINEID from above.
                            storageBin.LINEID = "";
                            storageBin.LINENO = "";
                        }
                        // A null cargo type becomes "" before it is passed to the stock count.
                        if (string.IsNullOrEmpty(storageBin.CARGOTYPEID))
                        {
                            storageBin.CARGOTYPEID = "";
                        }
                        // BinstockCount takes the bin id and cargo type. A positive count stops
                        // the save with the message that a bin holding stock cannot change storage
                        // type.
                        int isResult = agent.InvokeServiceFunction<int>(DictService.BinstockCount.ToString(), storageBin.BINID, storageBin.CARGOTYPEID);
                        if (isResult > 0)
                        {
                            SetMessage("此库位有库存，不能修改存储类型！");
                            return View("StorageBinEdit", saveModel);
                        }
                    }
                    storageBin.TYPEFLAG = Request.Params["HiddeType"];
                    // Creator and creation date come back from hidden form fields so the update
                    // keeps them. Convert.ToDateTime returns DateTime.MinValue for null and throws
                    // on unparsable text, which the catch shows.
                    storageBin.CREATEUSER = Request.Params["CREATEUSERID"];
                    storageBin.CREATEDATE = Convert.ToDateTime(Request.Params["CREATEDATE"]);
                    j = agent.InvokeServiceFunction<int>(DictService.UpdateBin.ToString(), storageBin);
                }
                // The service result code selects the title: -1 SAP sync failed, 0 save failed,
                // any other value the standard save message. The popup is closed in every case.
                if (j == -1)
                {
                    result = "SAP同步失败";
                }
                else if (j == 0)
                {
                    result = "数据保存失败";
                }
                else
                {
                    result = AppResource.SaveMessge;
                }
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", result));
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message);
                return View("StorageBinEdit", saveModel);
            }
        }
        /// <summary>
        /// 删除库位信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableDelete()
        {
            // selectKey goes unchanged to DelBin. A negative result means stock still uses the
            // bin. Either way the list is re-rendered with the buffered filter.
            string keys = Request.Form["selectKey"];
            ServiceAgent agent = GetServiceAgent();
            try
            {
                int result = agent.InvokeServiceFunction<int>(DictService.DelBin.ToString(), keys);
                if (result < 0)
                {
                    SetMessage("库存中此库位正在使用，不能删除");
                }
                else
                {
                    SetMessage(AppResource.DeleteMessage);
                }
                return StorageBinList(true);
            }
            catch (Exception ex)
            {
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }
        }
        #endregion
         #region SapData
        [HandleException]
        public ActionResult StorageBinList(bool? callBack)
        {
            StorageBinModel model = new StorageBinModel();
            // Only callBack == true restores the buffered filter; null or false starts from a new
            // model. In GetList, by contrast, any value restores it.
            if (callBack == true) TryGetSelectBuffer<StorageBinModel>(ref model);
            model.rownumbers = false;
            model.url = "/StorageBin/GetList";
            return View("StorageBinList", model);
        }
        /// <summary>
        /// 信息查询
        /// </summary>
        /// <param name="callBack">回写标记</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<StorageBinModel> lResult = new List<StorageBinModel>();
            StorageBinModel model = null;
            DataPage result = null;
            ServiceAgent agent = GetServiceAgent();
            StorageBin sapsync = null;
            try
            {
                model = GetModel<StorageBinModel>();
                // Any callBack value replaces the posted filter with the buffered one. Without
                // callBack, the posted filter is stored so StorageBinList(true) can restore it.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<StorageBinModel>(ref model);
                }
                else
                {
                    SetSelectBuffer(model);
                }
                result = GetDataPage(model);
                sapsync = CopyToModel<StorageBin,StorageBinModel> (model);
                result = agent.InvokeServiceFunction<DataPage>(DictService.GetBinList.ToString(), sapsync, result);

                DateGridResult<StorageBin> datas = new DateGridResult<StorageBin>();
                datas.Total = result.RecordCount;
                // Result holds the page rows as JSON text, and RecordCount gives the grid the full
                // match count for paging.
                datas.Rows = JsonConvertHelper.GetDeserialize<List<StorageBin>>(result.Result.ToString());
                return Content(datas.GetJsonSource());
            }
            catch (Exception ex)
            {
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }
        }
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            StorageBinModel model = null;
            StorageBin storageBin = null;
            DataTable datatable = new DataTable();
            ServiceAgent agent = GetServiceAgent();
            string keys = Request.Form["selectKey"];
            try
            {
                model = GetModel<StorageBinModel>();
                storageBin = CopyToModel<StorageBin, StorageBinModel>(model);
                // The export uses the posted filter, not the selection buffer. ExportStorageBin
                // returns a DataTable of all matching bins.
                datatable = agent.InvokeServiceFunction<DataTable>(DictService.ExportStorageBin.ToString(), storageBin);

                // selectKey holds colon-separated BINIDs that narrow the table through a DataView
                // filter. "A:B" builds " BINID='A' or BINID='B' or", and the trailing "or" is
                // removed below. Single quotes are doubled so each id stays one literal in the
                // filter syntax.
                if (keys != "") //选中Dt
                {
                    DataView dv = new DataView(datatable);
                    string strWhere = "";
                    string[] strKeyss = keys.Split(":".ToCharArray());
                    foreach (string strOne in strKeyss)
                    {
                        strWhere = strWhere + " BINID='" + strOne.Replace("'", "''") + "' or";
                    }

                    if (strWhere != "")
                    {
                        // Removes the last two characters, the "or" left after the final id.
                        strWhere = strWhere.Remove(strWhere.Length - 2, 2);
                    }
                    dv.RowFilter = strWhere;
                    datatable = dv.ToTable();
                }

                IEFileTool operateExcel = new IEFileTool();
                // The table is returned as an .xls download named under the "StorageBin" setting.
                return operateExcel.GetExcelFileResult("StorageBin", "库位信息.xls", datatable);
            }
            catch (Exception ex)
            {
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }
        }
        #endregion

        #region 从Excel导入数据

        /// <summary>
        /// 从客户端Excel导入
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
            // fileName names a file already uploaded. GetTableByExcel reads it with the StorageBin
            // setting into dt, which is kept so errors can be written back onto its rows.
            string fileNameGUID = Request.Form["fileName"];//已经上传的文件名称
            ServiceAgent agent = GetServiceAgent();
            ImportMessage retMessage = new ImportMessage();
            List<StorageBin> dataSource = new List<StorageBin>();
            DataResult<ImportMessage> result = null;
            try
            {
                IEFileTool operateExcel = new IEFileTool();

                DataTable dt = null;
                dt = GetTableByExcel("StorageBin", fileNameGUID, dt);
                // All rows are converted to StorageBin entities and sent to BatchBin in a single
                // call.
                dataSource = QMFrameWork.Common.Util.BindHelper.ConvertToList<StorageBin>(dt).ToList();
                result =
                    agent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.BatchBin.ToString(),
                        dataSource);

                // The service reports a failure through result.Ex. Rethrowing it sends the message
                // through the catch to the list view.
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                // Errors are keyed by 1-based row number, so Key 3 writes into dt.Rows[2]'s
                // InfoError column. The annotated table then goes to the import message page,
                // whose return URL reopens the list with callBack=true.
                if (result.Result.failureNum != 0)
                {
                    foreach (RowError err in result.Result.Errors)
                    {
                        dt.Rows[err.Key - 1]["InfoError"] = err.Value;
                    }
                    ImportMessageModel messageModel = new ImportMessageModel();
                    messageModel.InfoName = "StorageBin";
                    messageModel.ReturnUrl = "/StorageBin/StorageBinList?callBack=true";
                    messageModel.Message = result.Result;
                    messageModel.ErrorDt = dt;

                    return new MessageOutputController().OutputImportMessage(messageModel); ;
                }

                // On full success the message joins the resource text for MsgCode with the
                // inserted and updated counts.
                SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：" +
                     "<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条"
                    );
                return StorageBinList(true);
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message);
                return StorageBinList(true);
            }


        }
        #endregion

        /// <summary>
        /// 库位物料输入框
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivMat(string WERKSID)
        {
            // Returns the material input partial view bound to the given plant id.
            StorageBinModel wmodel = new StorageBinModel();
            try
            {
                wmodel.WERKSID = WERKSID;
                return this.PartialView("MatWerks", wmodel);
            }
            catch (Exception ex)
            {
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }

        }
        
        /// <summary>
        /// 线路输入框
        /// </summary>
        /// <returns></returns>
         [HandleException]
        public ActionResult UpdateDivLine(string CORPID, string LINENO)
        {
            // Returns the line input partial view bound to the given company and line number.
            StorageBinModel wmodel = new StorageBinModel();
            try
            {
                wmodel.CORPID = CORPID;
                wmodel.LINENO = LINENO;
                return this.PartialView("LineInputUserControl", wmodel);
            }
            catch (Exception ex)
            {
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }

        }
        public ActionResult UpdateDivArea(string CORPID)
        {
            // The area partial view uses WorkStationModel and receives only the company id.
            WorkStationModel wmodel = new WorkStationModel();
            try
            {
                wmodel.CORPID = CORPID;
                return this.PartialView("SetArea", wmodel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         /// <summary>
        /// 检查线路物料库位是否存在
        /// </summary>
        /// <param name="MATERIALID"></param>
        /// <param name="LINEID"></param>
        /// <param name="BINNO"></param>
        /// <returns></returns>
        public ActionResult CheckMaterial(string MATERIALID, string LINEID, string BINNO)
        {
            int jResult = 0;
            StorageBin storage = new StorageBin();
            ServiceAgent agent = GetServiceAgent();
            storage.MATERIALID = MATERIALID;
            storage.LINEID = LINEID;
            storage.BINNO = BINNO;
            // ValidateBinLine returning 1 maps to Json(""); any other value maps to Json("OK").
            // The client script reads these strings.
            jResult = agent.InvokeServiceFunction<int>(DictService.ValidateBinLine.ToString(), storage );
            if (jResult == 1)
            {
                return Json("");
            }
            else
            {
                return Json("OK");
            }

        }
        /// <summary>
        /// 检查库位物料是否有库存
        /// </summary>
        /// <param name="MATERIALID"></param>
        /// <param name="BINID"></param>
        /// <param name="WERKSID"></param>
        /// <returns></returns>
        public ActionResult CheckdDeleteMaterial(string MATERIALID, string BINID, string WERKSID)
        {
            int jResult = 0;
            StorageBin storage = new StorageBin();
            ServiceAgent agent = GetServiceAgent();
            storage.MATERIALID = MATERIALID;
            storage.BINID = BINID;
            storage.WERKSID = WERKSID;
            // ValidateBinStock returning 1 maps to Json(""); any other value maps to Json("OK").
            jResult = agent.InvokeServiceFunction<int>(DictService.ValidateBinStock.ToString(), storage );
            if (jResult == 1)
            {
                return Json("");
            }
            else
            {
                return Json("OK");
            }

        }
        /// <summary>
        /// 验证该区域下是否有库位
        /// </summary>
        /// <param name="AREAID"></param>
        /// <returns></returns>
        public ActionResult CheckdArea(String AREAID)
        {
            bool jResult = false;
            ServiceAgent agent = GetServiceAgent();
            // ValidateAreaByBin returning true maps to Json(""); false maps to Json("1").
            jResult = agent.InvokeServiceFunction<bool>(DictService.ValidateAreaByBin.ToString(), AREAID);
            if (jResult)
            {
                return Json("");
            }
            else
            {
                return Json("1");
            }

        }
        /// <summary>
        /// 下载Excel模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from Temp/StorageBin.xls under the application base
                // directory. The download name is URL-encoded so its non-ASCII characters survive
                // the response header.
                string path = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string strfileName = "StorageBin.xls";
                return File(path + strfileName, "application/vnd.ms-excel", Url.Encode("库位信息导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        [HandleException]
        public ActionResult ToLock(string ids)
        {
            // ToLock pre-ticks both lock boxes, while ToUnLock leaves both false. Both render the
            // Lock view with the ids, so the posted ticks decide the final flags.
            StorageBinModel oModel = new StorageBinModel();
            oModel.BinIds = ids;
            oModel.OUTSTORAGELOCK = true;
            oModel.INSTORAGELOCK = true;
            return View("Lock", oModel);
        }
        [HandleException]
        public ActionResult ToUnLock(string ids)
        {
            StorageBinModel oModel = new StorageBinModel();
            oModel.BinIds = ids;
            return View("Lock", oModel);
        }
        /// <summary>
        /// Applies both posted flags to every bin listed in BinIds through one BinLock call. The
        /// returned count is not checked, and the save message is shown whenever no exception
        /// occurs.
        /// </summary>
        public ActionResult Lock(StorageBinModel saveModel)
        {
            StorageBin storageBin = new StorageBin();
            storageBin.Ids = saveModel.BinIds;
            if (saveModel.INSTORAGELOCK)
            {
                storageBin.INSTORAGELOCK = "1";
            }
            else
            {
                storageBin.INSTORAGELOCK = "0";
            }
            if (saveModel.OUTSTORAGELOCK)
            {
                storageBin.OUTSTORAGELOCK = "1";
            }
            else
            {
                storageBin.OUTSTORAGELOCK = "0";
            }
            ServiceAgent agent = GetServiceAgent();
            try
            {
                agent.InvokeServiceFunction<int>(DictService.BinLock.ToString(), storageBin);
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", HttpUtility.JavaScriptStringEncode(ex.Message)));
            }
        }
          [HandleException]
        [HttpPost]
        public ActionResult SapSyn()
        {
            string keys = Request.Form["selectKey"];
            DataResult<int> result = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                // selectKey goes unchanged to SynStorageBin. The service message is shown on
                // success and failure, and the list reopens with the buffered filter.
                result = agent.InvokeServiceFunction<DataResult<int>>(DictService.SynStorageBin.ToString(),keys);
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }
                return StorageBinList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
