/*
 * Serves the web pages and AJAX calls for maintaining work station records: edit forms for desktop
 * and PAD views, insert and update with a duplicate check, delete, a paged list, Excel export and
 * import, template download, SAP sync, and small partial views and lookups. Every data operation
 * goes through ServiceAgent.InvokeServiceFunction, which names a service function as a string and
 * passes the entity built from the posted model. A work station's material rows travel as a JSON
 * string in MatNoList. The edit actions build that string from the service result, the browser
 * posts it back, and the save actions deserialize it. BATSTATUS is shown as "是"/"否" (yes/no) on
 * the page and stored as "1"/"0", and it is converted in each direction. No state is kept between
 * requests except what the client sends back in form fields such as HiddeLineId, hidDeletes,
 * CREATEUSERID and CREATEDATE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Web.Models.Dict;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Entity;
using System.Data;
using QMFrameWork.Data;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Common.Web.Models;


namespace TELVENEX.Web.Controllers
{
    public class WorkStationController : QController
    {
        public ActionResult Index()
        {
            return View();
        }

        [HandleException]
        public ActionResult WorkStationEdit()
        {
            WorkStationModel model = new WorkStationModel();
            // The key is one comma-separated string of five parts: WORKSTATID, WORKSTATIONNO,
            // WERKSID, CORPID and LINEID, in that order. For example, "W1,S01,P1,C1,L1" fills all
            // five fields. A key with fewer than five parts throws IndexOutOfRangeException when
            // the array is indexed.
            string keyValue = Request.Params["WORKSTATID"];
            WorkStation workdata = new WorkStation();
            ServiceAgent service = GetServiceAgent();
            int i = 0;

            try
            {
                if (!string.IsNullOrEmpty(keyValue))
                {
                    string[] tmpvalue = keyValue.Split(',');

                    workdata.WORKSTATID = tmpvalue[0];
                    workdata.WORKSTATIONNO = tmpvalue[1];
                    workdata.WERKSID = tmpvalue[2];
                    workdata.CORPID = tmpvalue[3];
                    workdata.LINEID = tmpvalue[4];

                    // The service returns the full record, including its MaterialWorkStation list,
                    // and that replaces the five-field lookup object. The loop below reads that
                    // list.
                    workdata = service.InvokeServiceFunction<WorkStation>("WorkStationManageBLL_Get", workdata);

                    model = CopyToModel<WorkStationModel, WorkStation>(workdata);
                    // The loaded LINEID and LINENO are copied into the hidden fields.
                    // SingleTableSave later compares the posted LINEID against HiddeLineId.
                    model.HiddeLineId = workdata.LINEID;
                    model.HiddeLineNO = workdata.LINENO;
                    model.LAYEROFHIGH = 1;

                }
                else
                {
                    // A new record starts with an empty material list, so the grid below gets zero
                    // rows and MatNoList becomes an empty grid source.
                    workdata.MaterialWorkStation = new List<MaterialWorkStation>();
                    model.CORPID = "";
                    model.LAYEROFHIGH = 1;
                }

                DateGridResult<MaterialWorkStation> matdetial = new DateGridResult<MaterialWorkStation>();
                matdetial.Rows = new List<MaterialWorkStation>();

                i = 1;
                // Each material is copied into a new grid row. Seq counts from 1, so the third
                // material gets Seq 3.
                foreach (MaterialWorkStation item in workdata.MaterialWorkStation)
                {
                    string BATSTATUS = "";
                    // Any BATSTATUS other than "1", including null, is shown as "否".
                    // SingleTableSave turns "是" back into "1" and everything else into "0".
                    if (item.BATSTATUS == "1") { BATSTATUS = "是"; }
                    else { BATSTATUS = "否"; }
                    // DeleteAction holds a JavaScript call for the row's delete link. For
                    // MATERIALID "M1" and MWID "W1" it becomes deleteMatNo('M1','W1').
                    matdetial.Rows.Add(new MaterialWorkStation
                    {
                        Seq = i,
                        WORKSTATID = item.WORKSTATID,
                        MATERIALID = item.MATERIALID,
                        MATERIALNO = item.MATERIALNO,
                        MATERIALNAME = item.MATERIALNAME,
                        CONSUMETIME = item.CONSUMETIME,
                        SXWZ = item.SXWZ,
                        AREAID = item.AREAID,
                        AREACODE = item.AREACODE,
                        MWID = item.MWID,
                        WERKSNO = item.WERKSNO,
                        BATSTATUS = BATSTATUS,
                        DeleteAction = "deleteMatNo('" + item.MATERIALID + "','" + item.MWID + "')"
                    });
                    i++;
                }

                // The grid is serialized into MatNoList so the view can render it. The same string
                // comes back on post and is read by JsonConvertHelper in the save actions.
                model.MatNoList = matdetial.GetJsonSource();

                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ValidateInput(false) lets the posted form carry markup-like characters, such as those in
        /// the MatNoList JSON, past ASP.NET request validation.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableSave(WorkStationModel saveModel)
        {
            WorkStation workdata = null;
            WorkStation check = new WorkStation();
            int result = 0;
            string showWindow = string.Empty;
            ServiceAgent service = GetServiceAgent();
            try
            {
                workdata = CopyToModel<WorkStation, WorkStationModel>(saveModel);
                // MatNoList is the JSON grid built by WorkStationEdit and edited in the browser.
                // Its rows become the entity's MaterialWorkStation list.
                workdata.MaterialWorkStation = JsonConvertHelper.GetDeserialize<List<MaterialWorkStation>>(saveModel.MatNoList);

                // CheckSame is called before the BATSTATUS loop below. The service therefore sees
                // the display values "是"/"否", not "1"/"0".
                check = service.InvokeServiceFunction<WorkStation>("WorkStationManageBLL_CheckSame", workdata);

                foreach (var item in workdata.MaterialWorkStation)
                {
                    if (item.BATSTATUS == "是") { item.BATSTATUS = "1"; }
                    else { item.BATSTATUS = "0"; }
                }

                // An empty WORKSTATID marks a new record, and a non-empty one marks an update of
                // an existing record.
                if (string.IsNullOrEmpty(workdata.WORKSTATID))
                {
                    if (check != null)
                    {
                        // WORKSTATID is empty in this branch, so the first test always holds. The
                        // insert is refused whenever CheckSame returns a record whose FLGDEL is
                        // "0". The form is shown again with the posted model, so the user's
                        // material rows are kept.
                        if (string.IsNullOrEmpty(workdata.WORKSTATID) || (!string.IsNullOrEmpty(Request.Params["HiddeLineId"]) && workdata.LINEID.Substring(0, 36) != Request.Params["HiddeLineId"]))
                        {
                            if (check.FLGDEL == "0")
                            {
                                SetMessage("存在相同数据！");
                                return View("WorkStationEdit", saveModel);
                            }
                        }
                    }
                    // Only the first 36 characters of LINEID are stored. A LINEID shorter than 36
                    // characters makes Substring throw ArgumentOutOfRangeException.
                    workdata.LINEID = workdata.LINEID.Substring(0, 36);
                    result = service.InvokeServiceFunction<int>("WorkStationManageBLL_Insert", workdata);
                }
                else
                {
                    if (check != null)
                    {
                        // WORKSTATID is non-empty here, so a match from CheckSame blocks the
                        // update only when HiddeLineId was posted and differs from the first 36
                        // characters of LINEID. FLGDEL is not tested in this branch.
                        if (string.IsNullOrEmpty(workdata.WORKSTATID) || (!string.IsNullOrEmpty(Request.Params["HiddeLineId"]) && workdata.LINEID.Substring(0, 36) != Request.Params["HiddeLineId"]))
                        {
                            SetMessage("存在相同数据！");
                            return View("WorkStationEdit", saveModel);
                        }
                    }
                    // When the form posts no LINEID, the line loaded by WorkStationEdit is used.
                    // This must happen before the Substring call below, which needs a value.
                    if (string.IsNullOrEmpty(workdata.LINEID))
                    {
                        workdata.LINEID = Request.Params["HiddeLineId"];
                    }
                    // hidDeletes comes from the page as posted, and the Update service function
                    // receives it unchanged on the entity.
                    workdata.hidDeletes = Request.Params["hidDeletes"];
                    workdata.LINEID = workdata.LINEID.Substring(0, 36);
                    // The creator and creation date come from hidden form fields so the update
                    // carries them through. Convert.ToDateTime gives DateTime.MinValue for a
                    // missing field and throws FormatException for an empty or malformed one.
                    workdata.CREATEUSER = Request.Params["CREATEUSERID"];
                    workdata.CREATEDATE = Convert.ToDateTime(Request.Params["CREATEDATE"]);
                    result = service.InvokeServiceFunction<int>("WorkStationManageBLL_Update", workdata);
                }

                // The service's integer result picks the message: -1 means SAP sync failed, 0
                // means the save failed, and any other value means success.
                if (result == -1)
                {
                    showWindow = "SAP同步失败";
                }
                else if (result == 0)
                {
                    showWindow = "数据保存失败";
                }
                else
                {
                    showWindow = "保存成功";
                }
                // The response is script that runs in the parent page. It calls List(1), then
                // showTitle with the message, then closeAppWindow1.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", showWindow));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Loads the PAD edit form the same way as WorkStationEdit, with the same comma-separated
        /// key, hidden line fields and JSON material grid.
        /// </summary>
        [HandleException]
        public ActionResult WorkStationPADEdit()
        {
            WorkStationModel model = new WorkStationModel();
            string keyValue = Request.Params["WORKSTATID"];
            WorkStation workdata = new WorkStation();
            ServiceAgent service = GetServiceAgent();
            int i = 0;

            try
            {
                if (!string.IsNullOrEmpty(keyValue))
                {
                    // Same five-part key as WorkStationEdit. Fewer than five comma-separated parts
                    // throws IndexOutOfRangeException.
                    string[] tmpvalue = keyValue.Split(',');

                    workdata.WORKSTATID = tmpvalue[0];
                    workdata.WORKSTATIONNO = tmpvalue[1];
                    workdata.WERKSID = tmpvalue[2];
                    workdata.CORPID = tmpvalue[3];
                    workdata.LINEID = tmpvalue[4];

                    workdata = service.InvokeServiceFunction<WorkStation>("WorkStationManageBLL_Get", workdata);

                    model = CopyToModel<WorkStationModel, WorkStation>(workdata);
                    model.HiddeLineId = workdata.LINEID;
                    model.HiddeLineNO = workdata.LINENO;
                    model.LAYEROFHIGH = 1;

                }
                else
                {
                    workdata.MaterialWorkStation = new List<MaterialWorkStation>();
                    model.CORPID = "";
                    model.LAYEROFHIGH = 1;
                }

                DateGridResult<MaterialWorkStation> matdetial = new DateGridResult<MaterialWorkStation>();
                matdetial.Rows = new List<MaterialWorkStation>();

                i = 1;
                foreach (MaterialWorkStation item in workdata.MaterialWorkStation)
                {
                    string BATSTATUS = "";
                    if (item.BATSTATUS == "1") { BATSTATUS = "是"; }
                    else { BATSTATUS = "否"; }
                    matdetial.Rows.Add(new MaterialWorkStation
                    {
                        Seq = i,
                        WORKSTATID = item.WORKSTATID,
                        MATERIALID = item.MATERIALID,
                        MATERIALNO = item.MATERIALNO,
                        MATERIALNAME = item.MATERIALNAME,
                        CONSUMETIME = item.CONSUMETIME,
                        SXWZ = item.SXWZ,
                        AREAID = item.AREAID,
                        AREACODE = item.AREACODE,
                        MWID = item.MWID,
                        WERKSNO = item.WERKSNO,
                        BATSTATUS = BATSTATUS,
                        DeleteAction = "deleteMatNo('" + item.MATERIALID + "','" + item.MWID + "')"
                    });
                    i++;
                }

                model.MatNoList = matdetial.GetJsonSource();

                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same flow as SingleTableSave, with two differences. It returns the WorkStationPADEdit
        /// view on a duplicate and calls WorkStationManageBLL_PADInsert for new records. Updates
        /// use the same WorkStationManageBLL_Update function.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        [HandleException]
        public ActionResult PADTableSave(WorkStationModel saveModel)
        {
            WorkStation workdata = null;
            WorkStation check = new WorkStation();
            int result = 0;
            string showWindow = string.Empty;
            ServiceAgent service = GetServiceAgent();
            try
            {
                workdata = CopyToModel<WorkStation, WorkStationModel>(saveModel);
                workdata.MaterialWorkStation = JsonConvertHelper.GetDeserialize<List<MaterialWorkStation>>(saveModel.MatNoList);

                check = service.InvokeServiceFunction<WorkStation>("WorkStationManageBLL_CheckSame", workdata);

                foreach (var item in workdata.MaterialWorkStation)
                {
                    if (item.BATSTATUS == "是") { item.BATSTATUS = "1"; }
                    else { item.BATSTATUS = "0"; }
                }

                // As in SingleTableSave, an empty WORKSTATID means insert. There, a CheckSame
                // match with FLGDEL "0" blocks the save.
                if (string.IsNullOrEmpty(workdata.WORKSTATID))
                {
                    if (check != null)
                    {
                        if (string.IsNullOrEmpty(workdata.WORKSTATID) || (!string.IsNullOrEmpty(Request.Params["HiddeLineId"]) && workdata.LINEID.Substring(0, 36) != Request.Params["HiddeLineId"]))
                        {
                            if (check.FLGDEL == "0")
                            {
                                SetMessage("存在相同数据！");
                                return View("WorkStationPADEdit", saveModel);
                            }
                        }
                    }
                    workdata.LINEID = workdata.LINEID.Substring(0, 36);
                    result = service.InvokeServiceFunction<int>("WorkStationManageBLL_PADInsert", workdata);
                }
                else
                {
                    if (check != null)
                    {
                        // Updates are blocked only when HiddeLineId was posted and differs from
                        // the first 36 characters of LINEID.
                        if (string.IsNullOrEmpty(workdata.WORKSTATID) || (!string.IsNullOrEmpty(Request.Params["HiddeLineId"]) && workdata.LINEID.Substring(0, 36) != Request.Params["HiddeLineId"]))
                        {
                            SetMessage("存在相同数据！");
                            return View("WorkStationPADEdit", saveModel);
                        }
                    }
                    if (string.IsNullOrEmpty(workdata.LINEID))
                    {
                        workdata.LINEID = Request.Params["HiddeLineId"];
                    }
                    workdata.hidDeletes = Request.Params["hidDeletes"];
                    // Truncates to 36 characters after the HiddeLineId fallback. A shorter value
                    // throws ArgumentOutOfRangeException.
                    workdata.LINEID = workdata.LINEID.Substring(0, 36);
                    workdata.CREATEUSER = Request.Params["CREATEUSERID"];
                    workdata.CREATEDATE = Convert.ToDateTime(Request.Params["CREATEDATE"]);
                    result = service.InvokeServiceFunction<int>("WorkStationManageBLL_Update", workdata);
                }

                if (result == -1)
                {
                    showWindow = "SAP同步失败";
                }
                else if (result == 0)
                {
                    showWindow = "数据保存失败";
                }
                else
                {
                    showWindow = "保存成功";
                }
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", showWindow));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult SingleTableDelete()
        {
            // selectKey is passed to the service as it was posted. The service's own parsing
            // decides which records it names.
            string selecteds = Request.Form["selectKey"];
            int result = 0;
            string showWindow = string.Empty;
            ServiceAgent service = GetServiceAgent();
            try
            {
                result = service.InvokeServiceFunction<int>("WorkStationManageBLL_Delete", selecteds);
                // -5 means the work station is still used by inventory and was not deleted. -1 and
                // 0 mean the same as in the save actions.
                if (result == -5)
                {
                    showWindow = "该工位被库存使用,无法删除";
                }
                else if (result == -1)
                {
                    showWindow = "SAP同步失败";
                }
                else if (result == 0)
                {
                    showWindow = "数据保存失败";
                }
                else
                {
                    showWindow = "删除成功";
                };
                SetMessage(showWindow);
                // The message is set first, and then the list view is rendered directly in this
                // response rather than through a redirect.
                return WorkStationList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult WorkStationList()
        {
            WorkStationModel model = new WorkStationModel();
            // TryGetSelectBuffer fills the model through ref before the grid settings below are
            // applied.
            TryGetSelectBuffer<WorkStationModel>(ref model);
            model.rownumbers = false;
            // The list view's grid loads its rows from GetList through this URL.
            model.url = "/WorkStation/GetList";
            return View("WorkStationList", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<WorkStationModel> modelList = new List<WorkStationModel>();
            WorkStationModel model = null;
            DataPage page = null;
            ServiceAgent service = GetServiceAgent();
            try
            {
                model = GetModel<WorkStationModel>();
                // The paging settings come from the posted model. The service gets both the filter
                // entity and the page, and returns the page with RecordCount and Result filled.
                page = GetDataPage(model);
                WorkStation workdata = CopyToModel<WorkStation, WorkStationModel>(model);
                page = service.InvokeServiceFunction<DataPage>("WorkStationManageBLL_GetList", workdata, page);
                DateGridResult<WorkStation> result = new DateGridResult<WorkStation>();
                result.Total = page.RecordCount;
                // page.Result holds the rows as a JSON string, which is deserialized back into
                // WorkStation rows for the grid response.
                result.Rows = JsonConvertHelper.GetDeserialize<List<WorkStation>>(page.Result.ToString());
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            WorkStationModel model = null;
            WorkStation workdata = null;
            DataTable inputListTable = new DataTable();
            ServiceAgent service = GetServiceAgent();
            // selectKey holds selected WORKSTATIDs separated by ':'. An empty string exports every
            // row the filter returned.
            string selecteds = Request.Form["selectKey"];
            try
            {
                model = GetModel<WorkStationModel>();
                workdata = CopyToModel<WorkStation, WorkStationModel>(model);
                inputListTable = service.InvokeServiceFunction<DataTable>("WorkStationManageBLL_GetExportData", workdata);
                if (selecteds != "")
                {
                    DataView dv = new DataView(inputListTable);
                    string strF = "";
                    string[] strSp = selecteds.Split(":".ToCharArray());
                    foreach (string iid in strSp)
                    {
                        // Single quotes inside an id are doubled so the DataView filter reads them
                        // as part of the literal. For "a:b" the loop builds " WORKSTATID='a' or
                        // WORKSTATID='b' or".
                        strF += " WORKSTATID='" + iid.Replace("'", "''") + "' or";
                    }
                    if (strF != "")
                    {
                        // Removes the final "or" so the filter ends after the last comparison. For
                        // "a:b" this leaves " WORKSTATID='a' or WORKSTATID='b' ".
                        strF = strF.Remove(strF.Length - 2, 2);
                    }
                    dv.RowFilter = strF;
                    // ToTable copies only the rows that pass the filter, and those rows become the
                    // exported sheet.
                    inputListTable = dv.ToTable();
                }
                IEFileTool ie = new IEFileTool();
                return ie.GetExcelFileResult("WorkStation", "工位信息.xls", inputListTable);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
            string fName = Request.Form["fileName"];
            ServiceAgent service = GetServiceAgent();
            ImportMessage data = new ImportMessage();
            List<WorkStation> workdata = new List<WorkStation>();
            DataResult<ImportMessage> result = null;
            try
            {
                IEFileTool tool = new IEFileTool();
                DataTable table = null;
                // Reads the uploaded file named in the form into a DataTable, using the
                // "WorkStation" layout, and converts its rows to entities for the service.
                table = GetTableByExcel("WorkStation", fName, table);
                workdata = table.ConvertToList<WorkStation>().ToList<WorkStation>();

                result = service.InvokeServiceFunction<DataResult<ImportMessage>>("WorkStationManageBLL_GetImportData", workdata);

                // A service exception is rethrown, and the catch below turns it into a page
                // message on the list view.
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                else if (result.Result.failureNum != 0)
                {
                    foreach (RowError row in result.Result.Errors)
                    {
                        // Error keys are 1-based row numbers, so key 1 writes its text into the
                        // InfoError column of table.Rows[0].
                        table.Rows[row.Key - 1]["InfoError"] = row.Value;
                    }

                    ImportMessageModel msgModel = new ImportMessageModel();
                    msgModel.InfoName = "WorkStation";
                    msgModel.ReturnUrl = "/WorkStation/WorkStationList?callBack=true";
                    msgModel.Message = result.Result;
                    msgModel.ErrorDt = table;

                    // When any row fails, the annotated table is handed to the import message page
                    // with a return URL back to the list.
                    return new MessageOutputController().OutputImportMessage(msgModel);

                }
                else
                {
                    // Joins the resource text for MsgCode with the counts of inserted and updated
                    // rows.
                    SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");

                    return WorkStationList();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other actions, import failures are not rethrown. The message is shown
                // on the list view instead.
                SetMessage(ex.Message);

                return WorkStationList();
            }
        }

        /// <summary>
        /// Returns the MatWerks partial view seeded with the given WERKSID.
        /// </summary>
        public ActionResult UpdateDivMat(string WERKSID)
        {
            WorkStationModel model = new WorkStationModel();
            try
            {
                model.WERKSID = WERKSID;

                return PartialView("MatWerks", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the line input partial view seeded with CORPID and LINENO.
        /// </summary>
        public ActionResult UpdateDivLine(string CORPID, string LINENO)
        {
            WorkStationModel model = new WorkStationModel();
            try
            {
                model.CORPID = CORPID;
                model.LINENO = LINENO;

                return PartialView("LineInputUserControl", model);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the area partial view seeded with CORPID.
        /// </summary>
        public ActionResult UpdateDivArea(string CORPID)
        {
            WorkStationModel model = new WorkStationModel();
            try
            {
                model.CORPID = CORPID;
                return PartialView("SetArea", model);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from the Temp folder under the application's base
                // directory.
                string filePath = System.AppDomain.CurrentDomain.BaseDirectory + ("Temp/");//服务器路径
                string fileName = "WorkStation.xls";//文件名    

                return File(filePath + fileName, "application/vnd.ms-excel", Url.Encode("工位信息导入模板.xls")); // Url.Encode 编码用于解决文件名乱码问题。

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns "1" when the area check service returns true, and an empty string otherwise.
        /// Json without JsonRequestBehavior.AllowGet is refused by MVC on GET, so callers must
        /// POST.
        /// </summary>
        public ActionResult CheckdArea(string AREAID)
        {
            bool result;
            ServiceAgent service = GetServiceAgent();
            result = service.InvokeServiceFunction<Boolean>("StorageBinManageBLL_CheckdArea", AREAID);
            if (result)
            {
                return Json("1");
            }
            else
            {
                return Json("");
            }
        }

        /// <summary>
        /// An empty MWID returns an empty string without calling the service. Otherwise CheckMWID
        /// returning true gives an empty string and false gives "1", which is the reverse of how
        /// CheckdArea maps its result.
        /// </summary>
        public ActionResult DivGrid(string MWID)
        {
            if (string.IsNullOrEmpty(MWID))
            {
                return Json("");
            }
            bool result;
            string showWindow = string.Empty;
            ServiceAgent service = GetServiceAgent();
            try
            {
                result = service.InvokeServiceFunction<Boolean>("WorkStationManageBLL_CheckMWID", MWID);
                if (result)
                {
                    return Json("");
                }
                return Json("1");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult SapSyn()
        {
            string selecteds = Request.Form["selectKey"];
            DataResult<int> result = null;
            ServiceAgent service = GetServiceAgent();
            try
            {
                // The selected keys go to the SAP sync service. Whether it succeeds or fails, its
                // Msg text is shown, and the list is rendered again.
                result = service.InvokeServiceFunction<DataResult<int>>("WorkStationManageBLL_SapSyn", selecteds);
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }

                return WorkStationList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
