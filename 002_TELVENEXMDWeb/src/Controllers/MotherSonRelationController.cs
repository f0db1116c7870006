/*
 * Handles mother-son car relation records: a list page and its grid data, an edit form, insert or
 * update, delete, Excel export and import, template download, and partial views for linked line
 * and material inputs. Request fields are bound into MotherSonRelationModel and copied into the
 * MotherSonRelation entity, which goes to a service-agent function named by a DictService value.
 * The list page and GetList share stored query criteria through SetSelectBuffer and
 * TryGetSelectBuffer, so a return with callBack=true restores the last filters. Import collapses
 * rows that share six key columns, sends them to the import service, and writes each reported
 * error back onto its row.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.InfoValidate;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 子母车关系
    /// </summary>
    public class MotherSonRelationController : QController
    {

        #region 子母车关联关系
        /// <summary>
        /// 子母车关系列表
        /// </summary>
        [HandleException]
        public ActionResult MotherSonRelationList(bool? callBack)
        {
            MotherSonRelationModel model = new MotherSonRelationModel();
            // callBack is true when returning from delete or import, so the filters GetList saved
            // earlier are restored into the page model.
            if (callBack == true)
                TryGetSelectBuffer(ref model);
            model.rownumbers = false;
            // The grid on the page loads its rows from GetList through this URL.
            model.url = "/MotherSonRelation/GetList";
            return View("MotherSonRelationList", model);
        }

        /// <summary>
        /// 加载子母车关系列表数据
        /// </summary>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<MotherSonRelationModel> beans = new List<MotherSonRelationModel>();
            MotherSonRelationModel model = null;
            DataPage page = null;
            DataResult<DataPage> result = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            MotherSonRelation bean = null;
            try
            {
                model = GetModel<MotherSonRelationModel>();

                //通过QueryStringHeandInputUserControl进入页面查询/从主页面点击进入
                if (!string.IsNullOrEmpty(model.MATERIALNO) && model.MATERIALNO.Contains(","))
                {
                    // A comma-separated material number is cleared, so the query does not filter
                    // on material number.
                    model.MATERIALNO = null;
                }

                // HasValue is true even for callBack=false, so any callBack restores the stored
                // filters; without it the current filters are stored for a later return.
                if (callBack.HasValue)
                    TryGetSelectBuffer(ref model);
                else
                    SetSelectBuffer(model);

                if (!string.IsNullOrEmpty(model.LINEID))
                {
                    // Only the text before the first comma is used, e.g. "L1,Line A" becomes "L1".
                    model.LINEID = model.LINEID.Split(',')[0];
                }

                page = GetDataPage(model);
                bean = CopyToModel<MotherSonRelation, MotherSonRelationModel>(model);
                // The service returns a DataPage whose Result holds the matching rows as JSON text
                // and whose RecordCount is the total.
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.DictMotherSonRelation_GetList.ToString(), bean, page);
                // The service reports failure through Ex instead of throwing, so it is rethrown
                // here for HandleException.
                if (result.Ex != null) throw result.Ex;
                var rs = new DateGridResult<MotherSonRelation>();
                rs.Total = result.Result.RecordCount;
                rs.Rows = JsonConvertHelper.GetDeserialize<List<MotherSonRelation>>(result.Result.Result.ToString());

                // Total and Rows are written as JSON in the form the grid reads.
                return Content(rs.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 加载子母车关系编辑数据
        /// </summary>
        [HandleException]
        public ActionResult MotherSonRelationEdit()
        {
            MotherSonRelationModel model = new MotherSonRelationModel();
            // The key comes from the BINID parameter but is used as MSID.
            string key = Request.Params["BINID"];
            MotherSonRelation dat = new MotherSonRelation();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // With no key the form opens for a new record with blank ids.
                if (!string.IsNullOrEmpty(key))
                {
                    dat.MSID = key;
                    dat = serviceAgent.InvokeServiceFunction<MotherSonRelation>(DictService.DictMotherSonRelation_GetOne.ToString(), dat);
                    model = CopyToModel<MotherSonRelationModel, MotherSonRelation>(dat);
                }
                else
                {
                    // A blank MSID makes MotherSonRelationSave take the insert path.
                    model.MSID = "";
                    model.CORPID = "";
                    model.WERKSID = "";
                }
                return View(model);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 保存子母车关系
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult MotherSonRelationSave(MotherSonRelationModel saveModel)
        {
            MotherSonRelation model = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            int result = 0;
            try
            {
                model = CopyToModel<MotherSonRelation, MotherSonRelationModel>(saveModel);
                // LINEID must be at least 36 characters; only the first 36 are kept.
                model.LINEID = model.LINEID.Substring(0, 36);
                // Empty MSID means a new record is inserted; otherwise the existing one is
                // updated.
                if (string.IsNullOrEmpty(model.MSID))
                {
                    result = serviceAgent.InvokeServiceFunction<int>(DictService.DictMotherSonRelation_Inster.ToString(), model);
                    // -1 is the service's signal that the relation already exists; the form is
                    // shown again with the submitted values and a message.
                    if (result == -1)
                    {
                        SetMessage("子母车关联关系已存在！");
                        return View("MotherSonRelationEdit", saveModel);
                    }
                }
                else
                {
                    result = serviceAgent.InvokeServiceFunction<int>(DictService.DictMotherSonRelation_Update.ToString(), model);
                    if (result == -1)
                    {
                        SetMessage("子母车关联关系已存在！");
                        return View("MotherSonRelationEdit", saveModel);
                    }
                }
                // On success a script refreshes the parent list at page 1, shows the save message
                // and closes the popup window.
                return GetJsViewResult(String.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 删除子母车关系
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult MSRDelete()
        {
            // The selected key string is passed to the delete service as it arrives.
            string key = Request.Form["selectKey"];
            ServiceAgent serviceAgent = GetServiceAgent();

            try
            {
                serviceAgent.InvokeServiceFunction<int>(DictService.DictMotherSonRelation_Delete.ToString(), key);
                SetMessage(AppResource.DeleteMessage);
                // The list is returned with callBack=true so the previous filters come back.
                return MotherSonRelationList(true);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region 文件导入导出

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            string key = Request.Form["selectKey"];
            MotherSonRelationModel model = null;
            MotherSonRelation bean = null;
            DataTable dt = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                model = GetModel<MotherSonRelationModel>();
                bean = CopyToModel<MotherSonRelation, MotherSonRelationModel>(model);
                // The selected keys go into MSID so the export service can restrict its rows; the
                // other criteria come from the bound model.
                bean.MSID = key;
                dt = serviceAgent.InvokeServiceFunction<DataTable>(DictService.DictMotherSonRelation_Output.ToString(), bean);
                IEFileTool ieFile = new IEFileTool();
                // "MotherSonRelation" names the export layout; the second argument is the download
                // file name.
                return ieFile.GetExcelFileResult("MotherSonRelation", "子母车关系.xls", dt);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 导入EXCEL
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string fileName = Request.Form["fileName"];
            ServiceAgent serviceAgent = GetServiceAgent();
            ImportMessage message = new ImportMessage();
            List<CheckResult> items = new List<CheckResult>();
            List<MotherSonRelation> list = new List<MotherSonRelation>();
            DataResult<ImportMessage> result = null;
            DataTable dataTable = new DataTable();
            IEFileTool ieFile = new IEFileTool();
            DataTable dt = null;


            #region 获取DataTable

            // The uploaded file is read into a table using the "MotherSonRelation" layout.
            dt = GetTableByExcel("MotherSonRelation", fileName, dt);
            // The upload is read; it is removed so that uploads do not pile up beside the templates.
            System.IO.File.Delete(MvcApplication.TempPath + System.IO.Path.GetFileName(fileName));

            // Rows with the same six key columns become one row whose CAROPEN, REMARK and
            // InfoError come from the last of them; e.g. two rows with equal keys and REMARK "a"
            // then "b" give one row with "b".
            var groupedRows = dt.AsEnumerable().GroupBy(t =>
                                                    new
                                                    {
                                                        t1 = t.Field<string>("MOTHERCARTYPENO"),
                                                        t2 = t.Field<string>("SONCARTYPENO"),
                                                        t3 = t.Field<string>("MATERIALNO"),
                                                        t4 = t.Field<string>("WERKSNO"),
                                                        t5 = t.Field<string>("CORPCODE"),
                                                        t6 = t.Field<string>("LINENO"),
                                                    })
                                       .Select(m => new
                                       {
                                           MOTHERCARTYPENO = m.Key.t1,
                                           SONCARTYPENO = m.Key.t2,
                                           MATERIALNO = m.Key.t3,
                                           WERKSNO = m.Key.t4,
                                           CORPCODE = m.Key.t5,
                                           LINENO = m.Key.t6,
                                           CAROPEN = m.Last().Field<string>("CAROPEN"),
                                           REMARK = m.Last().Field<string>("REMARK"),
                                           InfoError = m.Last().Field<string>("InfoError"),
                                       });

            // Clone copies only the columns, so dataTable ends up holding just the merged rows, in
            // order of each key's first appearance.
            dataTable = dt.Clone();

            foreach (var it in groupedRows.ToList())
            {
                DataRow dw = dataTable.NewRow();
                dw["MOTHERCARTYPENO"] = it.MOTHERCARTYPENO;
                dw["SONCARTYPENO"] = it.SONCARTYPENO;
                dw["MATERIALNO"] = it.MATERIALNO;
                dw["WERKSNO"] = it.WERKSNO;
                dw["CORPCODE"] = it.CORPCODE;
                dw["LINENO"] = it.LINENO;
                dw["CAROPEN"] = it.CAROPEN;
                dw["REMARK"] = it.REMARK;
                dw["InfoError"] = it.InfoError;
                dataTable.Rows.Add(dw);
            }

            // The entity list keeps the order of dataTable, so row positions match between them.
            list = BindHelper.ConvertToList<MotherSonRelation>(dataTable).ToList();

            #endregion

            result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.DictMotherSonRelation_Input.ToString(), list);

            if (result.Ex != null)
            {
                throw result.Ex;
            }

            // When any row failed, each error is written to InfoError of its row and an error page
            // with a link back to the list is shown.
            if (result.Result.failureNum != 0)
            {
                foreach (var it in result.Result.Errors)
                {
                    // Error keys are 1-based row numbers, so key 1 updates Rows[0] of the merged
                    // table.
                    dataTable.Rows[it.Key - 1]["InfoError"] = it.Value;
                }
                var resultModel = new TELVENEX.Common.Web.Models.ImportMessageModel();
                resultModel.InfoName = "MotherSonRelation";
                resultModel.ReturnUrl = "/MotherSonRelation/MotherSonRelationList?callBack=true";
                resultModel.Message = result.Result;
                resultModel.ErrorDt = dataTable;
                return new MessageOutputController().OutputImportMessage(resultModel);
            }
            else
            {
                // On full success the message reports how many rows were inserted and updated.
                SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                return MotherSonRelationList(true);
            }

        }


        /// <summary>
        /// 导出下载导入文件模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate() 
        {
            try
            {
                // The template is stored in the Temp folder under the application base directory.
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string fileName = "MotherSonRelation.xls";
                // The Chinese download name is URL-encoded before it is sent as the file name.
                return File(filePath + fileName, "application/vnd.ms-excel", Url.Encode("子母车关联关系导入模板.xls")); 
                 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// 适配联动的线体
        /// </summary>
        [HandleException]
        public ActionResult UpdateDivLine(string corpID)
        {
            MotherSonRelationModel model = new MotherSonRelationModel();
            try
            {
                // The line input partial is rendered again with the chosen CORPID, so the line
                // input follows the company choice.
                model.CORPID = corpID;
                return PartialView("LineInputUserControl", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 适配联动的物料号
        /// </summary>
        [HandleException]
        public ActionResult UpdateDivMat(string werksID)
        {
            MotherSonRelationModel model = new MotherSonRelationModel();
            try
            {
                // The material input partial is rendered again with the chosen WERKSID, so the
                // material input follows the plant choice.
                model.WERKSID = werksID;
                return PartialView("MatInputUserControl", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// DATATABLE去重
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public DataTable SelectDistinctByField(DataTable dt, string FieldName)
        {
            // Work is done on a copy, so the caller's table is not changed.
            DataTable dt1 = dt.Copy();
            //排序
            DataRow[] rows = dt1.Select(" ", FieldName);
            object val = null;
            for (int i = 0; i < rows.Length; i++)
            {
                // The first row of each run of equal values is kept and later ones are deleted;
                // e.g. sorted values A, A, B keep the first A and B.
                if (val == null || !ColumnEqual(val, rows[i][FieldName]))
                {
                    val = rows[i][FieldName];
                }
                else
                    rows[i].Delete();
            }
            return dt1;
        }
        /// <summary> 
        /// 判断某字段是否相等 
        /// </summary> 
        /// <param name="A"></param> 
        /// <param name="B"></param> 
        /// <returns></returns> 
        private bool ColumnEqual(object A, object B)
        {
            // Two DBNull values count as equal, a single DBNull as unequal; otherwise boxed Equals
            // decides, so an int 1 and a long 1 are not equal.
            if (A == DBNull.Value && B == DBNull.Value) //  两个值为DBNull  
                return true;
            if (A == DBNull.Value || B == DBNull.Value)  //只有一个为DBNull
                return false;
            return A.Equals(B);
            // 值类型(Object,如Int,Double..)和引用类型(String)的相等可以用Equals判断  .
        }

        #endregion

    }
}
