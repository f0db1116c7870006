/*
 * Serves the storage-area dictionary screens: an edit form, a list grid fed as JSON, save and
 * delete actions, and Excel export, import and template download. Each data action gets a
 * ServiceAgent, names a DictService operation, and passes entities converted to and from
 * StorageAreaModel with CopyToModel. Save, delete and import report through SetMessage, then
 * either re-show the edit form, return script for the parent page, or render the list view, whose
 * grid then calls GetList for rows. Import reads an uploaded file by name, merges rows with the
 * same key, sends them to the service, and deletes the file afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.ExcelOperation;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;

namespace TELVENEX.MD.Web.Controllers
{
    public class StorageAreaController : QController
    {
        // GET: /StorageArea/
        #region Views
        public ActionResult Index()
        {
            return View();
        }

        [HandleException]
        public ActionResult StorageAreaEdit()
        {
            // With no AREAID in the request the view gets an empty model, so the same form serves
            // for adding a new area.
            var model = new StorageAreaModel();
            StorageArea entity = new StorageArea();
            Corp cop = new Corp();
            string id = Request.Params["AREAID"];
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    entity.AREAID = id;
                    // The lookup entity carries only the id, and the service's returned record
                    // replaces it.
                    entity = serviceAgent.InvokeServiceFunction<StorageArea>(DictService.StorageArea_SelectById.ToString(), entity);
                    model = CopyToModel<StorageAreaModel, StorageArea>(entity);
                    // Corporation name and code are not fields of the area record, so they are
                    // fetched by CORPID; if that lookup returns null, both stay unset on the
                    // model.
                    cop.CORPID = model.CORPID;
                    cop = serviceAgent.InvokeServiceFunction<Corp>(DictService.Corp_SelectById.ToString(), cop);
                    if (cop != null)
                    {
                        model.CORPNAME = cop.CORPNAME;
                        model.CORPCODE = cop.CORPCODE;
                    }
                }
                return View(model);
            }
            catch (System.Exception)
            {
                throw ;
            }
        }

        #endregion

        #region Data&Function
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(StorageAreaModel saveModel)
        {
            StorageArea saveEntity = null;
            ServiceAgent service = GetServiceAgent();
            int result=0;
            try
            {
                saveEntity = CopyToModel<StorageArea, StorageAreaModel>(saveModel);
                // An empty AREAID means the record has no key yet, so it is inserted; otherwise it
                // is updated. Both paths treat -1 as a duplicate area code and re-show the form
                // with the posted values.
                if (string.IsNullOrEmpty(saveEntity.AREAID))
                {
                    //add
                    result = service.InvokeServiceFunction<int>(DictService.StorageArea_Insert.ToString(),
                                                             saveEntity);
                    if (result==-1)
                    {
                        // The message says the area code already exists.
                        SetMessage("区域编号已存在！");
                        return View("StorageAreaEdit", saveModel);
                    }
                }
                else
                {
                    //update
                    result = service.InvokeServiceFunction<int>(DictService.StorageArea_Update.ToString(),
                                                             saveEntity);
                    if (result == -1)
                    {
                        SetMessage("区域编号已存在！");
                        return View("StorageAreaEdit", saveModel);
                    }
                }
                // On success the response is script run in the parent page: it reloads the list at
                // page 1, shows the save message and closes the popup window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (System.Exception)
            {
                throw ;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            DataResult res = new DataResult();
            // selectKey goes to the delete service unchanged; ExportExcel splits the same form
            // field on ':'.
            string selectKey = Request.Form["selectKey"];
            ServiceAgent service = GetServiceAgent();
            try
            {
                res = service.InvokeServiceFunction<DataResult>(DictService.StorageArea_Delete.ToString(), selectKey);
                // On success the service's message is shown; on failure its message is shown if
                // non-empty, otherwise the default delete message resource.
                if (res.IsSuccess)
                {
                    this.SetMessage(res.Msg);
                }
                else
                {
                    this.SetMessage(string.IsNullOrEmpty(res.Msg) ? AppResource.DeleteMessage : res.Msg);
                }
                // The list view is returned directly rather than through a redirect, so the
                // message set above appears on it.
                return StorageAreaList();
            }
            catch (Exception)
            {
                throw ;
            }
        }


        [HandleException]
        public ActionResult StorageAreaList()
        {
            StorageAreaModel model = new StorageAreaModel();
            TryGetSelectBuffer(ref model);
            model.rownumbers = false;
            // The grid loads its rows from GetList, so this URL must match that action's route.
            model.url = "/StorageArea/GetList";
            return View("StorageAreaList", model);
        }
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<StorageAreaModel> list = new List<StorageAreaModel>();
            StorageAreaModel model = null;
            DataPage page = null;
            ServiceAgent service = GetServiceAgent();
            StorageArea search = null;
            DataResult<DataPage> result = null;
            try
            {
                model = GetModel<StorageAreaModel>();
                // The same posted model gives both the paging settings and, copied to an entity,
                // the search filter.
                page = GetDataPage(model);
                search = CopyToModel<StorageArea, StorageAreaModel>(model);
                result = service.InvokeServiceFunction<DataResult<DataPage>>(DictService.StorageArea_GetStorageAreaByPage.ToString(),search,page);
                // An exception raised by the service comes back inside the result and is rethrown
                // here, before Result is read.
                if (result.Ex != null)
                    throw result.Ex;
                
                DateGridResult<StorageArea> dt = new DateGridResult<StorageArea>();
                dt.Total = result.Result.RecordCount;
                // Total comes from the page's RecordCount, while the rows arrive as serialized
                // text and are deserialized into entities.
                dt.Rows = result.Result.Result.ToString().GetDeserialize<List<StorageArea>>();
               
                return Content(dt.GetJsonSource());
               
            }
            catch (System.Exception)
            {
                throw ;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            StorageAreaModel model=null;
            StorageArea search = null;
            DataTable dt = new DataTable();
            ServiceAgent service = GetServiceAgent();
            string seleckey = Request.Form["selectKey"];
            try
            {
                model = GetModel<StorageAreaModel>();
                search = CopyToModel<StorageArea,StorageAreaModel>(model);
                dt = service.InvokeServiceFunction<DataTable>(DictService.StorageArea_GetExcel.ToString(), search);
                // With a non-empty selectKey the export is narrowed to the selected ids; an empty
                // one exports everything the search returned.
                if (seleckey != "")
                {
                    DataView view = new DataView(dt);
                    string StrWhere = "";
                    foreach (var item in seleckey.Split(':'))
                    {
                        // Each id is wrapped in single quotes with any embedded quote doubled;
                        // "A1:B2" builds " AREAID='A1' or AREAID='B2' or".
                        StrWhere = StrWhere + " AREAID='" + item.Replace("'", "''") + "' or";
                    }
                    if (StrWhere != "")
                    {
                        // Removing the last two characters drops the trailing "or", leaving a
                        // valid RowFilter expression.
                        StrWhere = StrWhere.Remove(StrWhere.Length - 2, 2);
                    }
                    view.RowFilter = StrWhere;
                    dt = view.ToTable();
                }
                IEFileTool ieTool = new IEFileTool();
                // The Excel helper's path is static, so it is set to the App_Data Excel folder
                // before each export.
                IEExcelHelper.FilePath = Server.MapPath("~/App_Data/Excel/");
                // The download is named 区域信息.xls, meaning "area information".
                return ieTool.GetExcelFileResult("StorageArea", "区域信息.xls", dt);
            }
            catch (System.Exception)
            {
                throw ;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string fileName = Request.Form["fileName"];
            // The name is later joined to TempPath for reading and deletion, so only a bare file
            // name is accepted; any other name throws before a file is touched.
            if (!IsPlainFileName(fileName))
            {
                throw new ArgumentException("fileName");
            }

            ServiceAgent service = GetServiceAgent();
            ImportMessage msg = new ImportMessage();
            DataResult<ImportMessage> result = null;
            List<StorageArea> list = new List<StorageArea>();
            DataTable errorTable = new DataTable();
            try
            {
                IEFileTool ieTool = new IEFileTool();
                DataTable dt = null;
                dt = GetTableByExcel("StorageArea", fileName, dt);

                // Rows sharing AREACODE, CORPID and CARGOTYPE collapse into one, and the last of
                // them supplies AREANAME, REMARK and InfoError. Two rows keyed A1/C1/T1 named
                // "North" then "South" give a single row named "South".
                var all = from t in dt.AsEnumerable()
                          group t by new { AREACODE = t.Field<string>("AREACODE"), 
                              CORPID = t.Field<string>("CORPID"), 
                              CARGOTYPE = t.Field<string>("CARGOTYPE")
                              } into m
                          select new
                          {
                              m.Key.AREACODE,
                              m.Key.CORPID,
                              m.Key.CARGOTYPE,
                              AREANAME = m.Last().Field<string>("AREANAME"),
                              REMARK = m.Last().Field<string>("REMARK"),
                              InfoError = m.Last().Field<string>("InfoError"),
                          };
                // Clone copies the columns but no rows, so errorTable holds only the merged rows,
                // in group order.
                errorTable = dt.Clone();
                foreach (var item in all.ToList())
                {
                    DataRow newRow = errorTable.NewRow();
                    newRow["AREACODE"] = item.AREACODE;
                    newRow["CORPID"] = item.CORPID;
                    newRow["CARGOTYPE"] = item.CARGOTYPE;
                    newRow["AREANAME"] = item.AREANAME;
                    newRow["REMARK"] = item.REMARK;
                    newRow["InfoError"] = item.InfoError;
                    errorTable.Rows.Add(newRow);
                }


                // The service receives the merged rows, so row numbers it reports refer to
                // errorTable, not to the uploaded sheet.
                list = BindHelper.ConvertToList<StorageArea>(errorTable).ToList();//将表格数据赋值给list实体
                result = service.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.StorageArea_Import.ToString(), list);//执行导入操作


                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                if (result.Result.failureNum != 0)
                {

                    foreach (var item in result.Result.Errors)
                    {
                        // Error keys are used as 1-based row numbers: key 1 writes to
                        // errorTable.Rows[0].
                        errorTable.Rows[item.Key - 1]["InfoError"] = item.Value;
                    }
                    // If any row failed, the whole merged table with its error texts goes to the
                    // import message page, which links back to the list with callBack=true.
                    ImportMessageModel model = new ImportMessageModel();
                    model.InfoName = "StorageArea";
                    model.ReturnUrl = @"/StorageArea/StorageAreaList?callBack=true";
                    model.Message = result.Result;
                    model.ErrorDt = errorTable;
                    MessageOutputController mOut = new MessageOutputController();
                    return mOut.OutputImportMessage(model);
                }
                else
                {
                    // On full success the message shows the service's resource text and the counts
                    // of inserted and updated rows.
                    this.SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：" + "<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                    return StorageAreaList();
                }
            }
            catch (Exception)
            {
                throw ;
            }
            finally
            {
                // This runs on success and on an exception, so the uploaded file is removed either
                // way.
                System.IO.File.Delete(MvcApplication.TempPath + fileName);
            }
        }

        /// <summary>
        /// True only for a non-empty name with no invalid file-name characters that is not "." or
        /// "..", nor the import template kept in the same folder (the import deletes the file).
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0
                && name != "."
                && name != ".."
                && !name.Equals("StorageArea.xls", StringComparison.OrdinalIgnoreCase);
        }
            //下载导入区域模板
        [HttpPost]
        public ActionResult GetTemplate()
        {
            try
            {
                // The template StorageArea.xls is served from the Temp folder under the
                // application base directory; its download name, meaning "area information import
                // template", is passed through Url.Encode.
                string fileDir = System.AppDomain.CurrentDomain.BaseDirectory + @"Temp/";//文件路径  

                string fileName = "StorageArea.xls";//文件名  
                return File(fileDir + fileName, "application/vnd.ms-excel",Url.Encode("区域信息导入模板.xls"));
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
