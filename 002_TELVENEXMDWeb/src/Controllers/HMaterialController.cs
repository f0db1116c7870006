/*
 * Handles maintenance of self-made part records: actions copy an HMaterialModel built from the
 * request into the HMaterial entity with CopyToModel, then call a service function chosen by a
 * DictService value passed as its integer string. HMaterialList only renders the page and points
 * the grid's url at GetList, which returns the rows as JSON. GetList keeps the query conditions in
 * a select buffer, and save, delete and import come back to the list through HMaterialList(true)
 * or a callBack url so the last filter is restored. Import reads an uploaded spreadsheet, merges
 * duplicate rows and either shows per-row errors or an insert and update summary.
 */
namespace TELVENEX.MD.Web.Controllers
{
    using TELVENEX.Common.Web.Controllers;
    using TELVENEX.Common.Web.Models;
    using TELVENEX.Entity;
    using TELVENEX.MD.Entity.Dict;
    using TELVENEX.MD.Web.Models.Dict;
    using TELVENEX.ServicesAgent;
    using QMFrameWork.Common.Serialization;
    using QMFrameWork.Common.Util;
    using QMFrameWork.Data;
    using QMFrameWork.Data.ExpressionUtil;
    using QMFrameWork.WebUI.Attribute;
    using QMFrameWork.WebUI.DataSource;
    using QMFrameWork.WebUI.Util;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;

    /// <summary>
    /// 自制件零件控制类
    /// </summary>
    public class HMaterialController : QController
    {
        #region 自制件零件查看方法

     
        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult HMaterialEdit()
        {
            // When no id is passed this empty model goes to the view, so the same page serves both
            // for creating and for editing a record.
            HMaterialModel hMaterialModel = new HMaterialModel();

            //获取传递的参数
            string hMATERIALID = Request.Params["HMATERIALID"];
            HMaterial qHObj = new HMaterial();
            ServiceAgent serviceAgent = this.GetServiceAgent();
            
            try
            {
                //参数存在就查询数据库显示
                if (!string.IsNullOrEmpty(hMATERIALID))
                {
                    qHObj.HMATERIALID = hMATERIALID;
                    // The lookup uses only HMATERIALID on the query object, and the service result
                    // replaces qHObj before it is copied into the view model.
                    qHObj =  serviceAgent.InvokeServiceFunction<HMaterial>(
                          ((int)DictService.GetHMaterialByHMaterialID).ToString(),
                           new object[] { qHObj });

                    hMaterialModel = this.CopyToModel<HMaterialModel,HMaterial>(qHObj);
                    
                }

                //直接显示空值
                return View(hMaterialModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        ///  单表保存
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(HMaterialModel saveModel)
        {
            HMaterial qHModel = null;

            //获取传递的参数
            ServiceAgent serviceAgent = this.GetServiceAgent();

            int result = 0;
            try
            {
                // An empty HMATERIALID on the copied entity marks a new record and picks the
                // insert call; any other value picks the update call.
                qHModel = this.CopyToModel<HMaterial, HMaterialModel>(saveModel);


                //自制件零件相关信息的保存
                if (string.IsNullOrEmpty(qHModel.HMATERIALID))
                {
                    result = serviceAgent.InvokeServiceFunction<int>(
                        ((int)DictService.InsertHMaterial).ToString(), new object[] { qHModel });

                    // The service returns -1 for a record that already exists; the edit view is
                    // shown again with the posted values and the message, so the dialog stays
                    // open.
                    if (result == -1)
                    {
                        this.SetMessage("相同的自制件零件相关信息已存在！");
                        return View("HMaterialEdit", saveModel);
                    }
                }
                else
                {


                    result = serviceAgent.InvokeServiceFunction<int>(
                       ((int)DictService.UpdateHMaterial).ToString(), new object[] { qHModel });

                    // Same duplicate rule as the insert branch: -1 keeps the user on the edit form
                    // with what they typed.
                    if (result == -1)
                    {
                        this.SetMessage("相同的自制件零件相关信息已存在！");
                        return View("HMaterialEdit", saveModel);
                    }
                }

                // The script runs in the parent page: it reloads the list at page 1, shows the
                // save message and closes the dialog window.
                return GetJsViewResult(string.Format("parent.List(1);" +
                  "parent.showTitle('{0}');" +
                   "parent.closeAppWindow1();", AppResource.SaveMessge));
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 单表删除
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            // The selected keys are sent to the delete service as the single posted string,
            // without splitting here.
            string selectKeyStr = Request.Form["selectKey"];

            //获取传递的参数
            ServiceAgent serviceAgent = this.GetServiceAgent();
            DataResult<int> result = null;
            try
            {
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(
                   ((int)DictService.DeleteHMaterial).ToString(), new object[] { selectKeyStr });
                // Errors carried inside the result are raised here. A non-empty Msg from the
                // service is shown instead of the default success text.
                if (result.Ex != null) throw result.Ex;

                if (string.IsNullOrEmpty(result.Msg))
                {
                    this.SetMessage("删除成功");
                }
                else
                {
                    this.SetMessage(result.Msg);
                }

                // Calling the list action with true reopens the list with the buffered query
                // conditions.
                return HMaterialList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 自制件零件生产维护列表信息立即显示
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult HMaterialList(bool? callBack)
        {
            HMaterialModel hMaterialModel = new HMaterialModel();
            // callBack is nullable; only true restores the buffered conditions, while null or
            // false starts from an empty model.
            if (callBack == true)
            {
                this.TryGetSelectBuffer<HMaterialModel>(ref hMaterialModel);
            }
            hMaterialModel.rownumbers = false;
            // The view fetches its grid rows from GetList, so this action returns only the page.
            hMaterialModel.url = "/HMaterial/GetList";
          
            return View("HMaterialList", hMaterialModel);
        }

        /// <summary>
        /// 用于自制件零件生产维护列表获取信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<HMaterialModel> rList = new List<HMaterialModel>();

            HMaterialModel md = null;
            //显示数据的条数
            DataPage page = null;

            //查询条件获取

            DataResult<DataPage> dsResult = null;
            ServiceAgent serviceAgent = this.GetServiceAgent();
            HMaterial hMaterial = null;

            try
            {
               
                //获取查询条件
                md = this.GetModel<HMaterialModel>();

                // Any callBack value, even false, overwrites the posted conditions with the
                // buffered ones; with no value the posted conditions become the new buffer for
                // later callbacks.
                if (callBack.HasValue)
                {
                    this.TryGetSelectBuffer<HMaterialModel>(ref md);
                }
                else
                {
                    this.SetSelectBuffer<HMaterialModel>(md);
                }
                // Paging information is read from the same model that holds the filter, after the
                // buffer step has settled it.
                page = this.GetDataPage(md);

                hMaterial = this.CopyToModel<HMaterial, HMaterialModel>(md);
               
                dsResult = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(
                    ((int)DictService.GetHMaterialList).ToString(),
                      new object[] { hMaterial, page });
                if (dsResult.Ex != null) throw dsResult.Ex;

                //返回Json
                DateGridResult<HMaterial> dgr = new DateGridResult<HMaterial>();
                // Total takes RecordCount, the number of matching records across all pages, while
                // Rows holds only the current page, deserialised from the JSON text in the inner
                // Result.
                dgr.Total = dsResult.Result.RecordCount;

                dgr.Rows = JsonConvertHelper.GetDeserialize<List<HMaterial>>(dsResult.Result.Result.ToString());

                return Content(dgr.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
      
        /// <summary>
        /// 导出自制件EXCEL
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            // The selected keys are written into HMATERIALID of the filter entity, so the service
            // receives the filter and the selection in one object.
            string selectKeyStr = Request.Form["selectKey"];

            //获取查询条件
            HMaterialModel hMaterialModel = null;
            HMaterial HMaterial = null;
            DataTable DT = new DataTable();
            //获取传递的参数
            ServiceAgent serviceAgent = this.GetServiceAgent();

            //行明细数据集
            try
            {
                hMaterialModel = this.GetModel<HMaterialModel>();
                HMaterial = this.CopyToModel<HMaterial, HMaterialModel>(hMaterialModel);
                HMaterial.HMATERIALID = selectKeyStr;

                DT = serviceAgent.InvokeServiceFunction<DataTable>(
                           ((int)DictService.ExportHMaterialExcel).ToString(),new object[] { HMaterial });

                // The "HMaterial" argument picks the sheet layout and the second argument is the
                // download file name.
                IEFileTool ieFileTool = new IEFileTool();

                //下载Excel
                return ieFileTool.GetExcelFileResult("HMaterial", "自制件零件相关信息.xls", DT);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 导入自制件零件相关信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
            //判断是否有错误，有错误不给通过并返回提示信息
            DataTable DT = null;
            DataTable dtErrMsg = new DataTable();
            List<HMaterial> HMaterial = new List<HMaterial>();
            DataResult<ImportMessage> dataResult = null;

            string fileName = Request.Form["fileName"];

            ServiceAgent serviceAgent = this.GetServiceAgent();
            try
            {
                // Reads the uploaded file named by fileName using the "HMaterial" layout into a
                // table that includes an InfoError column.
                DT = GetTableByExcel("HMaterial", fileName, DT);

                DataTable temp;
               
                #region 错误信息
                // Rows are grouped by MATERIALNO, CORPCODE, SENDPLACENO and WERKSNO, and for each
                // group the remaining columns come from the last row. For example, two rows with
                // the same four values and CONTENT "a" then "b" become one row with CONTENT "b".
                var listExceptions = (from t in DT.AsEnumerable()
                                      group t by new
                                      {
                                          t1 = t.Field<string>("MATERIALNO"),
                                          t2 = t.Field<string>("CORPCODE"),
                                          t3 = t.Field<string>("SENDPLACENO"),
                                          t4 = t.Field<string>("WERKSNO")
                                      } into m

                                      select new
                                      {
                                          MATERIALNO = m.Key.t1,
                                          CORPCODE = m.Key.t2,
                                          SENDPLACENO = m.Key.t3,
                                          WERKSNO = m.Key.t4,
                                          UTENSILNO = m.Last().Field<string>("UTENSILNO"),
                                          CONTENT = m.Last().Field<string>("CONTENT"),
                                          REMARK = m.Last().Field<string>("REMARK"),
                                          InfoError = m.Last().Field<string>("InfoError")
                                      });
                #endregion

                // Clone copies the columns without rows, so temp holds the merged rows in the same
                // schema as the sheet.
                temp = DT.Clone();

                foreach (var row in listExceptions.ToList())
                {
                    DataRow newrow = temp.NewRow();
                    newrow["MATERIALNO"] = row.MATERIALNO;
                    newrow["CORPCODE"] = row.CORPCODE;
                    newrow["SENDPLACENO"] = row.SENDPLACENO;
                    newrow["UTENSILNO"] = row.UTENSILNO;
                    newrow["WERKSNO"] = row.WERKSNO;
                    newrow["CONTENT"] = row.CONTENT;
                    newrow["REMARK"] = row.REMARK;
                    newrow["InfoError"] = row.InfoError;
                    temp.Rows.Add(newrow);
                }

                // The list sent to the service is built from temp in row order, which lets error
                // keys returned by the service point back into temp.
                HMaterial = QMFrameWork.Common.Util.BindHelper.ConvertToList<HMaterial>(temp).ToList();

                dataResult = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(
                     ((int)DictService.ImportHMaterial).ToString(), new object[] { HMaterial });

                if (dataResult.Ex != null)
                {
                    throw dataResult.Ex;
                }

                // With any failed row the whole result goes to the error page; otherwise only the
                // counts are reported.
                if (dataResult.Result.failureNum != 0)
                {
                    foreach (RowError error in dataResult.Result.Errors)
                    {
                        // Error keys are 1-based row positions, so key 1 writes its message to
                        // temp.Rows[0].
                        temp.Rows[error.Key - 1]["InfoError"] = error.Value;
                    }

                    ImportMessageModel importMessageModel = new ImportMessageModel();
                    importMessageModel.InfoName = "HMaterial";
                    importMessageModel.ReturnUrl = "/HMaterial/HMaterialList?callBack=true";
                    importMessageModel.Message = dataResult.Result;
                    importMessageModel.ErrorDt = temp;
                    // The error table, now carrying messages in InfoError, is handed to the
                    // message output page, whose ReturnUrl brings the user back to the list with
                    // the buffered filter.
                    return new MessageOutputController().OutputImportMessage(importMessageModel);
                }
                else
                {
                    // The message joins the resource text for MsgCode with the inserted and
                    // updated counts, then the list is reopened with the buffered filter.
                    this.SetMessage(GetResourceValueByCode(dataResult.MsgCode) + "，如下：<br/>新增"
                        + dataResult.Result.insertNum + "条，更新" + dataResult.Result.updateNum + "条");
                    return HMaterialList(true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether the import succeeds or throws, removing the uploaded file; only the
                // file name part of fileName is joined to TempPath.
                System.IO.File.Delete(MvcApplication.TempPath + System.IO.Path.GetFileName(fileName));
            }
        }

        /// <summary>
        /// 获取值模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetTemplate()
        {
            try
            {
                // The template is read from the Temp folder under the application base directory.
                string strDir = AppDomain.CurrentDomain.BaseDirectory + "Temp/";

                // The file is sent as an Excel download under a URL-encoded name.
                string fileName = "HMaterial.xls";

                //读取文件模板
                return File(strDir + fileName, "application/vnd.ms-excel",
                    Url.Encode("自制件零件相关信息导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 页面查看

    }

}
