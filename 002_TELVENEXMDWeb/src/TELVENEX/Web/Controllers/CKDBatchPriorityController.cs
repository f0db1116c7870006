/*
 * Manages the CKD batch priority dictionary: a list page with a paged grid, an edit dialog that
 * saves or updates one record, delete, Excel export and import, a template download, and moving a
 * record one place up or down in the order. Each action builds an entity from the posted model or
 * the selectKey form field and calls the matching remote dictionary operation through
 * GetServiceAgent. Most actions end by redisplaying the list with callBack=true so the last search
 * is restored. GetList stores or restores that search in the select buffer, and the edit dialog
 * reports back to its parent page with a script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.Model.Dict;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using TELVENEX.MD.Web;
using TELVENEX.ServicesAgent;

namespace TELVENEX.Web.Controllers
{
	public class CKDBatchPriorityController : QController
	{

		/// <summary>
		/// 编辑页面
		/// </summary>
		/// <returns>重新显示列表页面</returns>
		[HandleException]
		public ActionResult CKDBatchPriorityEdit()
		{
            CKDBatchPriorityModel showModel = new CKDBatchPriorityModel();
			// The id comes from the request parameters (query string or form), not from a bound
			// model.
			string id = Request.Params["CKDBATCHPRIORITYID"];
            CKDBatchPriority saveModel = new CKDBatchPriority();
            ServiceAgent db = GetServiceAgent();
            try
			{
				// With no id the dialog opens empty for a new record; with one, the record is
				// loaded by id and copied into the view model.
				if (!string.IsNullOrEmpty(id))
				{
					saveModel.CKDBATCHPRIORITYID = id;
                    saveModel = db.InvokeServiceFunction<CKDBatchPriority>(DictService.ckdbatchpriority_Get.ToString(), saveModel);
					showModel = CopyToModel<CKDBatchPriorityModel, CKDBatchPriority>(saveModel);
				}
                return View(showModel);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 保存模型
		/// </summary>
        /// <param name="saveModel">GetModel的命令模型</param>
        /// <returns>ActionResult</returns>
		[HttpPost]
		[HandleException]
        public ActionResult Save(CKDBatchPriorityModel saveModel)
		{
            CKDBatchPriority tempSaveModel = null;
            ServiceAgent db = GetServiceAgent();
			try
			{
                tempSaveModel = CopyToModel<CKDBatchPriority, CKDBatchPriorityModel>(saveModel);
                int errorType;
				// An empty id means a new record and goes to Save; otherwise Update. If either
				// returns -1, the edit form is redisplayed with the posted values and the message
				// that the number already exists.
				if (string.IsNullOrEmpty(tempSaveModel.CKDBATCHPRIORITYID))
				{
                    errorType = db.InvokeServiceFunction<int>(DictService.ckdbatchpriority_Save.ToString(), tempSaveModel);
                    if (errorType == -1)
                    {
                        SetMessage("编号已存在！");
                        return View("CKDBatchPriorityEdit", saveModel);
                    }
				}
				else
				{
                    errorType = db.InvokeServiceFunction<int>(DictService.ckdbatchpriority_Update.ToString(), tempSaveModel);
                    if (errorType == -1)
                    {
                        SetMessage("编号已存在！");
                        return View("CKDBatchPriorityEdit", saveModel);
                    }
				}

                // On success the dialog returns a script that calls the parent page's List(1),
                // showTitle with the save message, and closeAppWindow1.
                return GetJsViewResult(
					string.Format(
						"parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();"
							,AppResource.SaveMessge
							));
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <returns>重新显示列表页面</returns>
		[HttpPost]
		[HandleException]
		public ActionResult Delete()
		{
			string ids = Request.Form["selectKey"];
            ServiceAgent db = null;
			try
			{
				db = GetServiceAgent();
                // selectKey goes to the service as is; the returned count is not used, and the
                // delete message is shown before the list reloads.
                db.InvokeServiceFunction<int>(DictService.ckdbatchpriority_Delete.ToString(), ids);
				SetMessage(AppResource.DeleteMessage);
				return CKDBatchPriorityList(true);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 页面加载
		/// </summary>
		[HandleException]
		public ActionResult CKDBatchPriorityList(bool? callBack)
		{
            CKDBatchPriorityModel model = new CKDBatchPriorityModel();
			// As in the other lists, a callback (return from edit, delete or import) restores the
			// last search.
			if (callBack == true)
				TryGetSelectBuffer(ref model);
			model.rownumbers = false;
			model.url = "/CKDBatchPriority/GetList";

			return View("CKDBatchPriorityList", model);
		}

		/// <summary>
		/// 列表查询
		/// </summary>
		[HandleException]
		public ActionResult GetList(bool? callBack)
		{
            CKDBatchPriorityModel dataModel = null;
            DataPage dataPage = null;
            ServiceAgent db = GetServiceAgent();
            CKDBatchPriority searchModel = null;
			try
			{
                dataModel = GetModel<CKDBatchPriorityModel>();
				// callBack=true swaps in the buffered search; any other request saves the posted
				// criteria as the new buffer.
				if (callBack == true)
				{
					TryGetSelectBuffer(ref dataModel);
				}
				else
				{
					SetSelectBuffer(dataModel);
				}
				dataPage = GetDataPage(dataModel);

                searchModel = CopyToModel<CKDBatchPriority, CKDBatchPriorityModel>(dataModel);
                dataPage = db.InvokeServiceFunction<DataPage>(DictService.ckdbatchpriority_GetList.ToString(), searchModel, dataPage);

                // Result holds the page's rows as JSON and RecordCount the total over all pages;
                // both feed the grid payload.
                List<CKDBatchPriority> d = JsonConvertHelper.GetDeserialize<List<CKDBatchPriority>>(dataPage.Result.ToString());
                DateGridResult<CKDBatchPriority> r = new DateGridResult<CKDBatchPriority>();
                r.Total = dataPage.RecordCount;
                r.Rows = d;
                return Content(r.GetJsonSource());
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns>返回ok值</returns>
        [HttpPost]
        public ActionResult ExportExcel()
        {
            CKDBatchPriorityModel dataModel = null;
            CKDBatchPriority searchModel = null;
            DataTable dt = new DataTable();
            ServiceAgent db = GetServiceAgent();
            string ids = Request.Form["selectKey"];
            try
            {
                dataModel = GetModel<CKDBatchPriorityModel>();
                searchModel = CopyToModel<CKDBatchPriority, CKDBatchPriorityModel>(dataModel);
                // The service returns every row matching the search criteria; when rows were
                // ticked, the table is then narrowed to them.
                dt = db.InvokeServiceFunction<DataTable>(DictService.ckdbatchpriority_ExportExcel.ToString(), searchModel);

                if (!string.IsNullOrEmpty(ids))
                {
                    
                    DataView dv = new DataView(dt);
                    string filterString = "";
                    // selectKey lists ids separated by ':'. For "A:B" the loop builds "
                    // CKDBATCHPRIORITYID='A' or CKDBATCHPRIORITYID='B' or", and the trailing "or"
                    // is removed before the filter is applied.
                    string[] columnids = ids.Split(":".ToCharArray());

                    foreach (string id in columnids)
                    {
                        // Each single quote in an id is doubled so that it stays inside the
                        // filter's string literal.
                        filterString = filterString + " CKDBATCHPRIORITYID='" + id.Replace("'", "''") + "' or";
                    }

                    if (filterString != "")
                    {
                        filterString = filterString.Remove(filterString.Length - 2, 2);
                    }
                    dv.RowFilter = filterString;
                    dt = dv.ToTable();
                }
                IEFileTool tool = new IEFileTool();
                return tool.GetExcelFileResult("CKDBatchPriority", "CKD批次优先级.xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <returns>返回结果信息</returns>
        [HttpPost]
        public ActionResult ImportExcel()
        {
            string fileName = Request.Form["fileName"];
            // This is resolved before the try block, so an invalid name throws without reaching
            // the finally that deletes the file.
            string filePath = GetImportFilePath(fileName);
            ServiceAgent db = GetServiceAgent();
            ImportMessage tips = new ImportMessage();
            List<CKDBatchPriority> list = new List<CKDBatchPriority>();
            DataResult<ImportMessage> tempRes = null;
            try
            {
                // 实例化IEFileTool类
                IEFileTool iefiletool = new IEFileTool();
                DataTable excelDT = null;
                // 返回Excel文件的Sheet1内容数据 
                excelDT = iefiletool.ExcelToDataTable("CKDBatchPriority", filePath, excelDT); // 获取excel数据
                // InfoError is added so each failed row can carry its message in the table shown
                // back to the user.
                if (!excelDT.Columns.Contains("InfoError")) excelDT.Columns.Add("InfoError");
                // 把DataTable 数据转换成List list1
                list = BindHelper.ConvertToList<CKDBatchPriority>(excelDT).ToList(); // 转换datatable数据为list数据

                tempRes = db.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ckdbatchpriority_ExcelInport.ToString(), list);
                
                // An exception captured by the service is rethrown here rather than being reported
                // as row errors.
                if (tempRes.Ex != null)
                {
                    throw tempRes.Ex;
                }

                if (tempRes.Result.failureNum != 0)
                {
                    foreach (RowError err in tempRes.Result.Errors)
                    {
                        // Error keys are taken as 1-based row numbers, so key 1 marks table row 0.
                        excelDT.Rows[err.Key - 1]["InfoError"] = err.Value;
                    }

                    // When any row failed, the error page shows the annotated table, with a return
                    // link to the list that restores the search.
                    return new MessageOutputController().OutputImportMessage(
                        new ImportMessageModel()
                        {
                            InfoName = "CKDBatchPriority",
                            ReturnUrl = "/CKDBatchPriority/CKDBatchPriorityList?callBack=true",
                            Message = tempRes.Result,
                            ErrorDt = excelDT
                        }
                        );
                }

                // On full success the message combines the resource text for MsgCode with the
                // counts of inserted and updated rows.
                SetMessage(
                    GetResourceValueByCode(tempRes.MsgCode)
                            + "，如下：<br/>新增"
                            + tempRes.Result.insertNum
                            + "条，更新"
                            + tempRes.Result.updateNum
                            + "条"
                            );
                return CKDBatchPriorityList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This runs on success, on the error page and on an exception, so the uploaded
                // temporary file is removed in each of these cases.
                System.IO.File.Delete(filePath);
            }
        }

        /// <summary>
        /// 取得临时目录下导入文件的路径
        /// </summary>
        private static string GetImportFilePath(string fileName)
        {
            // Only a bare, non-empty file name is accepted; any directory part, or "." or "..",
            // would let the path reach outside the temporary folder (and an empty one is the folder).
            if (string.IsNullOrEmpty(fileName)
                || Path.GetFileName(fileName) != fileName || fileName == "." || fileName == "..")
            {
                throw new ArgumentException("Invalid file name.", "fileName");
            }
            // The name is appended as is, so the file lies directly in MvcApplication.TempPath.
            return MvcApplication.TempPath + fileName;
        }

        /// <summary>
        /// 下载导入模板
        /// </summary>
        /// <returns>模板文件</returns>
        [HttpPost]
        public ActionResult GetTemplate()
        {
            try
            {

                string path = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string file = "CKDBatchPriority.xls";
                // The template is read from Temp/ under the application's base directory; the
                // download name is URL-encoded because it holds non-ASCII characters.
                return File(path + file, "application/vnd.ms-excel", Url.Encode("CKD批次优先级模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ActionResult Forward()
        {
            string id = Request.Form["selectKey"];
            int resResult = 0;
            try
            {
                // With no selection the service is not called and the list is simply reloaded.
                if (!string.IsNullOrEmpty(id))
                {
                    CKDBatchPriority res = new CKDBatchPriority();
                    res.CKDBATCHPRIORITYID = id;
                    ServiceAgent db = GetServiceAgent();
                    resResult = db.InvokeServiceFunction<int>(DictService.ckdbatchpriority_Forward.ToString(), res);
                    // The service reports 9 when the record is already first and 10 when the move
                    // failed; any other value shows no message.
                    if (resResult == 9)
                    {
                        SetMessage("已经是第一个了！");
                    }
                    if (resResult == 10)
                    {
                        SetMessage("前移失败！");
                    }
                }
                return CKDBatchPriorityList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ActionResult Backone()
        {
            string id = Request.Form["selectKey"];
            int resResult = 0;
            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    CKDBatchPriority res = new CKDBatchPriority();
                    res.CKDBATCHPRIORITYID = id;
                    ServiceAgent db = GetServiceAgent();
                    resResult = db.InvokeServiceFunction<int>(DictService.ckdbatchpriority_Backone.ToString(), res);
                    // As in Forward, 9 means the record is already last and 10 means the move back
                    // failed.
                    if (resResult == 9)
                    {
                        SetMessage("已经是最后一个了！");
                    }
                    if (resResult == 10)
                    {
                        SetMessage("后移失败！");
                    }
                }
                return CKDBatchPriorityList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
