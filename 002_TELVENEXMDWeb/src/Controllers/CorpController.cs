/*
 * Handles the corp records behind the list and edit screens: an edit form, save (add or update),
 * multi-row delete, a paged grid feed, Excel export and import, and an import template download.
 * Every data action gets a service agent from the base class and calls a named DictService
 * function through InvokeServiceFunction, passing Corp entities that CopyToModel converts to and
 * from CorpModel. List renders the grid view, and the grid then calls GetList for its JSON rows.
 * Import reads the sheet, keeps one row per CORPCODE, sends the rows to the service and writes any
 * per-row errors back onto the sheet rows for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.Data.Expression;
using QMFrameWork.Data.Loading;
using QMFrameWork.InfoValidate;
using QMFrameWork.Log;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using TELVENEX.Entity;
using TELVENEX.ServicesAgent;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// Each catch block only rethrows, so any failure reaches the HandleException filter on the
    /// action.
    /// </summary>
    public class CorpController : QController
    {
        #region 主界面

        public ActionResult Index()
        {
            return View();
        }

        #endregion end 主界面

        #region 单表增删改

        [HandleException]
        public ActionResult Edit()
        {
            var model = new CorpModel();
            // Request.Params covers both query string and form values; an empty id leaves a blank
            // model for a new record.
            var id = Request.Params["CORPID"];

            var entity = new Corp();
            // Nothing is ever added to roles, so FillRoles marks no factory option as selected
            // here.
            var roles = new List<CorpRelation>();
            var agent = GetServiceAgent();

            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    entity.CORPID = id;
                    // The stub carries only the key; the service's returned Corp replaces it
                    // before mapping to the view model.
                    entity = agent.InvokeServiceFunction<Corp>(DictService.CorpGet.ToString(), entity);
                    model = CopyToModel<CorpModel, Corp>(entity);
                }
                // Runs for both new and existing records, so the factory dropdown is always
                // filled.
                FillRoles(model, roles);
                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the factory list by passing a fresh Factory to FactoryGetList, then appends one
        /// option per factory, using WerksId as the value and WerksNo as the text.
        /// </summary>
        private void FillRoles(CorpModel model, List<CorpRelation> selectRoles)
        {
            var dict = new Factory();
            ServiceAgent agent = null;

            try
            {
                agent = GetServiceAgent();
                var list = agent.InvokeServiceFunction<List<Factory>>(DictService.FactoryGetList.ToString(), dict);

                // The list is only created when null and is otherwise appended to, so a second
                // call on the same model would duplicate every option.
                if (model.SelectedWerks == null)
                    model.SelectedWerks = new List<SelectListItem>();

                foreach (var fac in list)
                {

                    var item = new SelectListItem();
                    item.Value = fac.WerksId;
                    item.Text = fac.WerksNo;
                    // For example, if selectRoles holds a relation with WERKSID "F1", only the
                    // factory whose WerksId is "F1" is selected.
                    item.Selected = selectRoles.Exists(p => p.WERKSID == fac.WerksId);
                    model.SelectedWerks.Add(item);

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(CorpModel saveModel)
        {

            Corp model = null;
            var agent = GetServiceAgent();

            var relationKey = Request.Form["Relation"];
            var relationData = new List<CorpRelation>();

            try
            {
                model = CopyToModel<Corp, CorpModel>(saveModel);

                // An empty key picks CorpAdd, and any key picks CorpUpdate.
                if (string.IsNullOrEmpty(model.CORPID))
                {
                    int iResult = agent.InvokeServiceFunction<int>(DictService.CorpAdd.ToString(), model);
                    // The service signals a duplicate code with -1; the form is shown again with
                    // the message and the factory options refilled.
                    if (iResult == -1)
                    {
                        SetMessage("仓库编号已存在！");
                        FillRoles(saveModel, relationData);
                        return View("Edit", saveModel);
                    }
                }
                else
                {
                    int iResult = agent.InvokeServiceFunction<int>(DictService.CorpUpdate.ToString(), model);
                    if (iResult == -1)
                    {
                        SetMessage("仓库编号已存在！");
                        return View("Edit", saveModel);
                    }
                }

                // On success the response is script for the parent frame: reload page 1 of the
                // list, show the save message and close the dialog.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            DataResult result = new DataResult();
            var selected = Request.Form["selectKey"];
            var agent = GetServiceAgent();

            try
            {

                // selectKey is passed to the service unchanged, and the service decides which rows
                // it can delete.
                result = agent.InvokeServiceFunction<DataResult>(DictService.CorpDeleteList.ToString(), selected);
                // The service message (deleted, or why not) is shown. Both paths then re-render the list.
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }

                // Renders the List view directly instead of redirecting, so the message set above
                // appears on it.
                return List();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion end 单表增删改

        #region 列表查询

        [HandleException]
        public ActionResult List()
        {
            var model = new CorpModel();
            // Grid settings inherited from QDGModel: no row-number column, and rows are loaded
            // from GetList.
            model.rownumbers = false;
            model.url = "/Corp/GetList";

            return View("List",model);
        }
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            var result = new List<CorpModel>();
            CorpModel model = null;
            DataPage page = null;
            var agent = GetServiceAgent();
            Corp info = null;
            DataResult<DataPage> dataResult = null;

            try
            {
                // The bound model supplies both the filter, copied into a Corp, and the paging,
                // through GetDataPage.
                model = GetModel<CorpModel>();
                page = GetDataPage(model);
                info = CopyToModel<Corp, CorpModel>(model);
                dataResult = agent.InvokeServiceFunction<DataResult<DataPage>>(DictService.CorpGetPage.ToString(), info, page);
                // The service reports failure in Ex instead of throwing, so it is rethrown here.
                if(dataResult.Ex!=null)
                {
                    throw dataResult.Ex;
                }

                DateGridResult<Corp> gridResult = new DateGridResult<Corp>();
                gridResult.Total = dataResult.Result.RecordCount;
                // The page's rows arrive as JSON text and are deserialized into Corp entities;
                // Total comes from RecordCount so the grid can show the page count.
                gridResult.Rows = JsonConvertHelper.GetDeserialize<List<Corp>>(dataResult.Result.Result.ToString());

                return Content(gridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion end 列表查询

        #region 导入/导出Excel

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            CorpModel model = null;
            Corp info = null;
            var dtAll = new System.Data.DataTable();
            var agent = GetServiceAgent();
            string key = Request.Form["selectKey"];

            try
            {
                model = GetModel<CorpModel>();
                info = CopyToModel<Corp, CorpModel>(model);
                dtAll = agent.InvokeServiceFunction<System.Data.DataTable>(DictService.CorpExtToExcel.ToString(), info);
                // No selectKey (null or empty) skips filtering.
                if (key != "")
                {
                    var dv = new System.Data.DataView(dtAll);
                    string rowFilter = "";
                    string[] keys = key.Split(":".ToCharArray());
                    foreach (var k in keys)
                    {
                        // For key "A:B'C" this builds " CorpId='A' or CorpId='B''C' or"; single
                        // quotes are doubled for DataView filter syntax.
                        rowFilter += " CorpId='" + k.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        // Drops the final "or", leaving " CorpId='A' or CorpId='B''C' ".
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    dv.RowFilter = rowFilter;
                    // ToTable copies only the rows that pass the filter into a new table.
                    dtAll = dv.ToTable();
                }

                var helper = new IEFileTool();
                // Sends dtAll as an .xls download with the given file name.
                return helper.GetExcelFileResult("Corp", "仓库信息.xls", dtAll);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            var fileName = Request.Form["fileName"];
            var agent = GetServiceAgent();
            var message = new ImportMessage();
            var check = new List<CheckResult>();
            var list = new List<Corp>();
            DataResult<ImportMessage> insertMsg = null;
            var err = new System.Data.DataTable();

            try
            {
                var file = new IEFileTool();
                System.Data.DataTable msg = null;
                // fileName is taken from the posted form, and the table returned holds the
                // CORPCODE, CORPNAME, REMARK and InfoError columns used below.
                msg = GetTableByExcel("Corp", fileName, msg);

                // Groups rows by code and keeps the last row's values; two rows with code "01"
                // named X and Y become one row named Y. Groups come out in the order each code
                // first appears.
                var result = (from t in msg.AsEnumerable()
                              group t by new
                              {
                                  CORPCODE = t.Field<string>("CORPCODE")
                              } into m
                              select new
                              {
                                  m.Key.CORPCODE,
                                  CORPNAME = m.Last().Field<string>("CORPNAME"),
                                  REMARK = m.Last().Field<string>("REMARK"),
                                  InfoError = m.Last().Field<string>("InfoError")
                              });
                // Clone copies only the schema, so err starts empty and becomes the deduplicated
                // table; any other columns stay null.
                err = msg.Clone();
                foreach (var r in result.ToList())
                {
                    System.Data.DataRow dr = err.NewRow();
                    dr["CORPCODE"] = r.CORPCODE;
                    dr["CORPNAME"] = r.CORPNAME;
                    dr["REMARK"] = r.REMARK;
                    dr["InfoError"] = r.InfoError;
                    err.Rows.Add(dr);
                }

                // The Corp list keeps err's row order, so the service's row numbers line up with
                // err's rows.
                list = BindHelper.ConvertToList<Corp>(err).ToList();

                // The list is wrapped in an object array so it is passed as one argument.
                insertMsg = agent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.CorpImportList.ToString(), new object[] { list });
                if (insertMsg.Ex != null)
                {
                    throw insertMsg.Ex;
                }
                if (insertMsg.Result.failureNum != 0)
                {
                    foreach (var row in insertMsg.Result.Errors)
                    {
                        // Error keys are 1-based row positions; key 3 writes its message into
                        // err.Rows[2].
                        err.Rows[row.Key - 1]["InfoError"] = row.Value;
                    }
                    var message2 = new ImportMessageModel();
                    message2.InfoName = "Corp";
                    message2.ReturnUrl = "/Corp/List?callBack=true";
                    message2.Message = insertMsg.Result;
                    message2.ErrorDt = err;
                    // Shows the import result page with the annotated rows; its return link
                    // reopens the list.
                    return new MessageOutputController().OutputImportMessage(message2);
                }
                else
                {
                    // On full success the message adds the insert and update counts to the
                    // resource text for MsgCode.
                    SetMessage(GetResourceValueByCode(insertMsg.MsgCode) + "，如下：<br/>新增" + insertMsg.Result.insertNum + "条，更新" + insertMsg.Result.updateNum + "条");
                    return List();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  导入模版下载
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from the Temp folder under the application base directory,
                // and the download name is URL-encoded.
                var filePath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                var fileName = "Corp.xls";
                return File(filePath + fileName, "application/vnd.ms-excel", Url.Encode("仓库信息导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion end 导入/导出Excel
    }
}
