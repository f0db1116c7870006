/*
 * Serves the sub car type dictionary screens: a list page backed by the JSON grid action GetList,
 * an edit popup and its save, deletion, and Excel export, import and template download. Every data
 * operation goes through the service agent using a DictService operation name. The controller maps
 * between the web model and the SonCarType entity with CopyToModel in both directions. Import
 * reads an uploaded file from the application temp folder, collapses rows that repeat a number,
 * and sends the rows to the service. It then shows either the rows annotated with errors or an
 * insert and update summary, and it deletes the uploaded file in every case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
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
    public class DictSonCarTypeController : QController
    {

        #region 子车型信息
        /// <summary>
        /// 子车型查询
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult SonCarTypeList()
        {
            // The model carries only grid settings and no data rows; url names the GetList action,
            // which supplies the rows as JSON.
            SonCarTypeModel model = new SonCarTypeModel();
            model.rownumbers = false;
            model.url = "/DictSonCarType/GetList";
            return View("SonCarTypeList", model);
        }
        /// <summary>
        /// 子车型查询
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<SonCarTypeModel> resultList = new List<SonCarTypeModel>();
            SonCarTypeModel reqModel = null;
            DataPage dPage = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            SonCarType reqEntity = null;
            DataResult<DataPage> result = null;

            try
            {
                // Filter fields and paging arguments both come from the request; GetDataPage
                // derives the page request, which is sent to the service together with the filter
                // entity.
                reqModel = GetModel<SonCarTypeModel>();
                dPage = GetDataPage(reqModel);
                reqEntity = CopyToModel<SonCarType, SonCarTypeModel>(reqModel);
                // The service reports its own failure through result.Ex rather than by throwing,
                // so Ex is checked before Result is read.
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.DictService_GetSonCarType.ToString(), reqEntity, dPage);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                else
                {
                    DateGridResult<SonCarType> re = new DateGridResult<SonCarType>();
                    // RecordCount is the total over all pages and is used for the pager, while
                    // Rows holds only the current page; those rows arrive as JSON text in
                    // Result.Result and are parsed back into SonCarType objects.
                    re.Total = result.Result.RecordCount;
                    re.Rows = JsonConvertHelper.GetDeserialize<List<SonCarType>>(result.Result.Result.ToString());
                    return Content(re.GetJsonSource());
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 子车型修改
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult SonCarTypeEdit()
        {
            SonCarTypeModel returnModel = new SonCarTypeModel();
            string key = Request.Params["SONCARTYPEID"];
            SonCarType entity = new SonCarType();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // With no SONCARTYPEID the view gets an empty model and acts as a new-record form;
                // with a key, the stored record is fetched by that key and copied into the model.
                if (!string.IsNullOrEmpty(key))
                {
                    entity.SONCARTYPEID = key;
                    entity = serviceAgent.InvokeServiceFunction<SonCarType>(DictService.DictService_GetSonCarTypeDetail.ToString(), entity);
                    returnModel = CopyToModel<SonCarTypeModel, SonCarType>(entity);
                }
                return View(returnModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 子车型保存
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SonCarTypeSave(SonCarTypeModel saveModel)
        {
            SonCarType model = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            int result = 0;
            try
            {
                model = CopyToModel<SonCarType, SonCarTypeModel>(saveModel);
                // An empty SONCARTYPEID means the record has never been stored, so it is added; a
                // filled one means the existing record is edited.
                if (string.IsNullOrEmpty(model.SONCARTYPEID))
                {
                    result = serviceAgent.InvokeServiceFunction<int>(DictService.DictService_AddSonCarType.ToString(), model);
                    // A result of -1 means the sub car type number already exists; the edit form
                    // is shown again with the posted values and the duplicate message, so nothing
                    // typed is lost.
                    if (result == -1)
                    {
                        this.SetMessage("子车型号已存在！");
                        return View("SonCarTypeEdit", saveModel);
                    }
                }
                else
                {
                    result = serviceAgent.InvokeServiceFunction<int>(DictService.DictService_EditSonCarType.ToString(), model);
                    if (result == -1)
                    {
                        this.SetMessage("子车型号已存在！");
                        return View("SonCarTypeEdit", saveModel);
                    }
                }
                // On success a script is returned to the hosting page: it calls parent.List(1) to
                // reload the list at page 1, shows the save message, and closes the popup window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 子车型删除
        /// </summary>
        /// <param name="selectKey">子车型SONCARTYPEID</param>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SonCarTypeDelete()
        {
            string selectKey = Request.Form["selectKey"];
            DataResult<int> dataResult = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // selectKey is passed to the service exactly as posted; the export action splits
                // the same form field on ':'.
                dataResult = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.DictService_DeleteSonCarType.ToString(), selectKey);
                // An empty Msg counts as success; any other text from the service is shown to the
                // user as the outcome.
                if (string.IsNullOrEmpty(dataResult.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(dataResult.Msg);
                }
                // The list view is rendered directly in this response rather than through a
                // redirect.
                return SonCarTypeList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 批量导出数据EXCEL
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            SonCarTypeModel reqModel = null;
            SonCarType reqEntity = null;
            DataTable dt = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            // selectKey holds the chosen SONCARTYPEIDs separated by ':'; an empty value exports
            // every row the filter returns.
            string selectKey = Request.Form["selectKey"];
            try
            {
                reqModel = GetModel<SonCarTypeModel>();
                reqEntity = CopyToModel<SonCarType, SonCarTypeModel>(reqModel);
                // The service returns all rows matching the filter; narrowing to the selection
                // happens afterwards, in memory.
                dt = serviceAgent.InvokeServiceFunction<DataTable>(DictService.DictService_ExportSonCarType.ToString(), reqEntity);
                if (selectKey != "")
                {
                    DataView dv = new DataView(dt);
                    string rowFilter = "";
                    string[] strAry = selectKey.Split(":".ToCharArray());
                    foreach (string id in strAry)
                    {
                        // Single quotes are doubled so each ID forms a valid string literal in the
                        // DataView filter expression, e.g. B'C becomes 'B''C'.
                        rowFilter += " SONCARTYPEID='" + id.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        // Drops the trailing 'or'. Example: selectKey "A:B" builds "
                        // SONCARTYPEID='A' or SONCARTYPEID='B' or", which becomes "
                        // SONCARTYPEID='A' or SONCARTYPEID='B' ".
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    dv.RowFilter = rowFilter;
                    dt = dv.ToTable();
                }
                IEFileTool excelTool = new IEFileTool();
                // "SonCarType" is the same key the import passes to GetTableByExcel; the second
                // argument is the name of the downloaded file.
                return excelTool.GetExcelFileResult("SonCarType", "子车信息.xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 批量导入数据EXCEL
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {

            string fileName = Request.Form["fileName"];
            ImportMessage im = new ImportMessage();
            ServiceAgent serviceAgent = GetServiceAgent();
            List<SonCarType> list = new List<SonCarType>();
            DataResult<ImportMessage> result = null;
            DataTable dt = new DataTable();
            try
            {
                // The posted name must resolve to a path inside the temp folder; otherwise the
                // request fails before any file is opened.
                if (!IsTempFile(fileName))
                {
                    throw new ArgumentException("fileName");
                }
                IEFileTool excelTool = new IEFileTool();
                DataTable excelDt = null;
                excelDt = GetTableByExcel("SonCarType", fileName, excelDt);
                // Rows are grouped by SONCARTYPENO so each number reaches the service once, and
                // the last row of a group supplies the content and error text. Example: rows
                // (X,"a") and (X,"b") become the single row (X,"b").
                var tuples = excelDt.AsEnumerable().GroupBy(t => new { SONCARTYPENO = t.Field<string>("SONCARTYPENO") }).Select(m => new { SONCARTYPENO = m.Key.SONCARTYPENO, SONCARTYPECONTENT = m.Last().Field<string>("SONCARTYPECONTENT"), InfoError = m.Last().Field<string>("InfoError") });
                // Clone copies the columns without the rows, so the collapsed rows keep the
                // sheet's layout, including the InfoError column filled in below.
                dt = excelDt.Clone();
                foreach (var item in tuples.ToList())
                {
                    DataRow dr = dt.NewRow();
                    dr["SONCARTYPENO"] = item.SONCARTYPENO;
                    dr["SONCARTYPECONTENT"] = item.SONCARTYPECONTENT;
                    dr["InfoError"] = item.InfoError;
                    dt.Rows.Add(dr);
                }
                
                list = BindHelper.ConvertToList<SonCarType>(dt).ToList();
                result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.DictService_ImportSonCarType.ToString(), list);
                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                else
                {
                    // Any failed row sends the user to the import message page with the annotated
                    // table, instead of back to the list.
                    if (result.Result.failureNum != 0)
                    {
                        //导出错误数据
                        foreach (RowError rowError in result.Result.Errors)
                        {
                            // Error keys are 1-based positions in the collapsed table, not in the
                            // original sheet; key 3 marks dt.Rows[2].
                            dt.Rows[rowError.Key - 1]["InfoError"] = rowError.Value;
                        }

                        ImportMessageModel imodel = new ImportMessageModel();
                        imodel.InfoName = "SonCarType";
                        imodel.ReturnUrl = "/DictSonCarType/SonCarTypeList?callBack=true";
                        imodel.Message = result.Result;
                        imodel.ErrorDt = dt;
                        return new MessageOutputController().OutputImportMessage(imodel);
                    }
                    else
                    {
                        // MsgCode is looked up as resource text and followed by the numbers of
                        // inserted and updated records.
                        SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum +
                                  "条，更新" + result.Result.updateNum + "条");
                        return SonCarTypeList();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether the import succeeded or threw, so the upload does not stay in the
                // temp folder; the check is repeated so that only a path inside that folder is
                // deleted and a rejected name deletes nothing.
                if (IsTempFile(fileName))
                {
                    System.IO.File.Delete(MvcApplication.TempPath + fileName);
                }
            }
        }

        /// <summary>
        /// Accepts a name only if TempPath plus the name, fully resolved, stays under the temp
        /// folder. For example, "..\x.xls" resolves to the parent folder and is refused. An empty
        /// TempPath makes the current directory the base. A separator is appended to the base so
        /// that a sibling folder such as "Temp2" does not match "Temp". The comparison ignores
        /// case, and a null or empty name returns false.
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
                // directory; the download name is URL-encoded because it holds non-ASCII
                // characters.
                string dir1 = AppDomain.CurrentDomain.BaseDirectory + @"Temp/";
                string file1 = @"SonCarType.xls";
                return File(dir1 + file1, @"application/vnd.ms-excel", Url.Encode("子车信息导入模板.xls"));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
