/*
 * Serves the part category (MaterialSort) dictionary: a list page, JSON grid data, an edit popup
 * and its save, deletion, and Excel export, import and template download. Service operations are
 * invoked by MaterialSortManageBLL_ names through the service agent, and models are mapped to
 * MaterialSort entities with CopyToModel. GetList saves each query's filter with SetSelectBuffer.
 * MaterialSortList(true), called after a delete or a clean import, restores that filter with
 * TryGetSelectBuffer, so the list reopens as the user last filtered it. Import reads an uploaded
 * temp file, collapses identical rows, and either reports per-row errors or shows insert and
 * update counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.MD.BLL.Dict;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Exceptions;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 零件类别
    /// </summary>
    public class MaterialSortController : QController
    {
        /// <summary>
        /// 列表页面
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            // Returns the default view with no model; the grid page with its settings is served by
            // MaterialSortList.
            return View();
        }

        /// <summary>
        /// 零件类别信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult MaterialsortEdit()
        {
            MaterialSortModel returnModel = new MaterialSortModel();
            string key = Request.Params["MATSORTID"];
            MaterialSort entity = new MaterialSort();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // No MATSORTID gives a blank form for a new category; with a key, the stored
                // record is fetched by it and copied into the model.
                if (!string.IsNullOrEmpty(key))
                {
                    entity.MATSORTID = key;
                    entity = serviceAgent.InvokeServiceFunction<MaterialSort>("MaterialSortManageBLL_Get", entity);
                    returnModel = CopyToModel<MaterialSortModel, MaterialSort>(entity);
                }
                return View(returnModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 保存零件类别信息
        /// </summary>
        /// <param name="saveModel">零件类别</param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(MaterialSortModel saveModel)
        {
            MaterialSort model = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                model = CopyToModel<MaterialSort, MaterialSortModel>(saveModel);
                // An empty MATSORTID means insert; a filled one means update of the existing
                // category.
                if (string.IsNullOrEmpty(model.MATSORTID))
                {
                    // -1 from insert or update means the category name already exists; the form is
                    // redisplayed with the posted values and that message.
                    if (serviceAgent.InvokeServiceFunction<int>("MaterialSortManageBLL_Insert", model) == -1)
                    {
                        SetMessage("零件类别名称已存在！");
                        return View("MaterialsortEdit", saveModel);
                    }
                }
                else
                {
                    if (serviceAgent.InvokeServiceFunction<int>("MaterialSortManageBLL_Update", model) == -1)
                    {
                        SetMessage("零件类别名称已存在！");
                        return View("MaterialsortEdit", saveModel);
                    }
                }
                // The returned script reloads the parent list at page 1, shows the save message
                // and closes the popup window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除零件类别信息
        /// </summary>
        /// <param name="selectKey">选中的零件类别的MATSORTID列表</param>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableDelete()
        {
            string selectKey = Request.Form["selectKey"];
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // The count the service returns is not inspected, so the delete message is shown
                // whenever the call does not throw.
                serviceAgent.InvokeServiceFunction<int>("MaterialSortManageBLL_Delete", selectKey);
                SetMessage(AppResource.DeleteMessage);
                // Passing true restores the filter that the last GetList call saved.
                return MaterialSortList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 零件类别信息列表
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult MaterialSortList(bool? callBack)
        {
            MaterialSortModel model = new MaterialSortModel();
            // Only a callBack request restores the previous filter; a plain visit starts empty.
            // The grid settings are assigned after the restore so they keep these values whatever
            // the buffer held.
            if (callBack == true)
            {
                TryGetSelectBuffer<MaterialSortModel>(ref model);
            }


            model.rownumbers = false;
            model.url = "/MaterialSort/GetList";
            return View("MaterialSortList", model);
        }

        /// <summary>
        /// 零件类别查询
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<MaterialSortModel> resultList = new List<MaterialSortModel>();
            MaterialSortModel reqModel = null;
            DataPage dPage = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            MaterialSort reqEntity = null;
            DataResult<DataPage> result = null;

            try
            {
                reqModel = GetModel<MaterialSortModel>();
                // The filter is saved before querying so that a later MaterialSortList(true) can
                // reopen the list with it.
                SetSelectBuffer<MaterialSortModel>(reqModel);
                dPage = GetDataPage(reqModel);
                reqEntity = CopyToModel<MaterialSort, MaterialSortModel>(reqModel);
                // Page rows come back as JSON text in Result.Result and are parsed into
                // MaterialSort objects; RecordCount is the total the pager needs.
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>("MaterialSortManageBLL_GetList", reqEntity, dPage);
                DateGridResult<MaterialSort> re = new DateGridResult<MaterialSort>();
                re.Total = result.Result.RecordCount;
                re.Rows = JsonConvertHelper.GetDeserialize<List<MaterialSort>>(result.Result.Result.ToString());
                return Content(re.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 批量导出零件类别数据EXCEL
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            MaterialSortModel reqModel = null;
            MaterialSort reqEntity = null;
            DataTable dt = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            // selectKey lists the chosen MATSORTIDs separated by ':'; an empty value exports every
            // row that matches the filter.
            string selectKey = Request.Form["selectKey"];
            try
            {
                reqModel = GetModel<MaterialSortModel>();
                reqEntity = CopyToModel<MaterialSort, MaterialSortModel>(reqModel);
                dt = serviceAgent.InvokeServiceFunction<DataTable>("MaterialSortManageBLL_GetExportData", reqEntity);
                if (selectKey != "")
                {
                    DataView dv = new DataView(dt);
                    string rowFilter = "";
                    string[] strAry = selectKey.Split(":".ToCharArray());
                    foreach (string id in strAry)
                    {
                        // Doubling quotes keeps each ID a valid literal in the filter, e.g. O'K
                        // becomes MATSORTID='O''K'.
                        rowFilter += " MATSORTID='" + id.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        // Removes the final 'or'; for "A:B" the filter ends as " MATSORTID='A' or
                        // MATSORTID='B' ".
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    dv.RowFilter = rowFilter;
                    dt = dv.ToTable();
                }
                IEFileTool excelTool = new IEFileTool();
                // "MaterialSort" is the same key the import passes to GetTableByExcel; the second
                // argument is the downloaded file name.
                return excelTool.GetExcelFileResult("MaterialSort", "零件类别信息.xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 批量导入零件类别数据EXCEL
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string fileName = Request.Form["fileName"];
            ServiceAgent serviceAgent = GetServiceAgent();
            ImportMessage im = new ImportMessage();
            List<MaterialSort> list = new List<MaterialSort>();
            DataResult<ImportMessage> result = null;
            DataTable dt = new DataTable();
            try
            {
                // Only a name that resolves inside the temp folder is read; anything else fails
                // here.
                if (!IsTempFile(fileName))
                {
                    throw new ArgumentException("fileName");
                }
                IEFileTool excelTool = new IEFileTool();
                DataTable excelDt = null;
                excelDt = GetTableByExcel("MaterialSort", fileName, excelDt);
                // Grouping uses both MATSORTNO and SORTNAME, so only rows equal in both collapse
                // into one, keeping the last row's InfoError. Rows that share a number but differ
                // in name stay separate and reach the service as distinct entries.
                var tuples = excelDt.AsEnumerable().GroupBy(t => new { MATSORTNO = t.Field<string>("MATSORTNO"), SORTNAME = t.Field<string>("SORTNAME") }).Select(m => new { MATSORTNO = m.Key.MATSORTNO, SORTNAME = m.Key.SORTNAME, InfoError = m.Last().Field<string>("InfoError") });
                // Clone keeps the sheet's columns without its rows, so the collapsed rows and
                // later error texts fit the same layout.
                dt = excelDt.Clone();
                foreach (var item in tuples.ToList())
                {
                    DataRow dr = dt.NewRow();
                    dr["MATSORTNO"] = item.MATSORTNO;
                    dr["SORTNAME"] = item.SORTNAME;
                    dr["InfoError"] = item.InfoError;
                    dt.Rows.Add(dr);
                }
                list = BindHelper.ConvertToList<MaterialSort>(dt).ToList();
                // The service answers with counts of inserted, updated and failed rows, plus the
                // row errors; a failure of the call itself comes back in result.Ex.
                result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>("MaterialSortManageBLL_GetImportData", list);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                else
                {
                    // A single failed row switches to the error report; only a fully clean import
                    // returns to the list.
                    if (result.Result.failureNum != 0)
                    {
                        //导出错误数据
                        foreach (RowError rowError in result.Result.Errors)
                        {
                            // Error keys count from 1 over the collapsed table, so key 1 marks
                            // dt.Rows[0].
                            dt.Rows[rowError.Key - 1]["InfoError"] = rowError.Value;
                        }

                        ImportMessageModel imodel = new ImportMessageModel();
                        imodel.InfoName = "MaterialSort";
                        // The return link carries callBack=true, so going back restores the
                        // buffered filter.
                        imodel.ReturnUrl = "/MaterialSort/MaterialSortList?callBack=true";
                        imodel.Message = result.Result;
                        imodel.ErrorDt = dt;
                        return new MessageOutputController().OutputImportMessage(imodel);
                    }
                    else
                    {
                        // The message text comes from MsgCode and is followed by the inserted and
                        // updated counts.
                        SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum +
                                      "条，更新" + result.Result.updateNum + "条");
                        return MaterialSortList(true);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleans up the upload after success or failure; the repeated check limits
                // deletion to paths inside the temp folder.
                if (IsTempFile(fileName))
                {
                    System.IO.File.Delete(MvcApplication.TempPath + fileName);
                }
            }
        }

        /// <summary>
        /// Resolves TempPath plus the name and accepts it only if the result starts with the temp
        /// folder's full path plus a trailing separator, compared without regard to case. Null or
        /// empty names, and names such as "..\a.xls" that climb out of the folder, return false. An
        /// empty TempPath makes the current directory the base.
        /// </summary>
        private static bool IsTempFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(MvcApplication.TempPath) ? "." : MvcApplication.TempPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(MvcApplication.TempPath + fileName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 下载模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is a fixed file in the Temp folder under the application base
                // directory; the URL-encoded download name keeps its non-ASCII characters intact.
                string dir1 = AppDomain.CurrentDomain.BaseDirectory + @"Temp/";
                string file1 = @"MaterialSort.xls";
                return File(dir1 + file1, @"application/vnd.ms-excel", Url.Encode("零件类别信息导入模板.xls"));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
