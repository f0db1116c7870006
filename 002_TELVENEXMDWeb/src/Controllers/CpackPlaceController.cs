/*
 * Serves the list, edit, save, delete, Excel export, Excel import and template download actions
 * for CpackPlace records. Most actions copy between CpackPlaceModel and the CpackPlace entity and
 * call a DictService function through the service agent. Query conditions are kept in a select
 * buffer: GetList stores them on a fresh query and restores them when callBack is true. Because of
 * that, CpackPlaceList(true), which is rendered after delete and import, shows the grid again with
 * the user's earlier filters. GetList, edit, save and import rethrow a service result's Ex, so the
 * HandleException attribute handles those failures.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Util;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Mvc;

namespace TELVENEX.MD.Web.Controllers
{
    public class CpackPlaceController : QController
    {
        #region 业务方法
        /// <summary>
        /// 加载转换包装台信息视图
        /// </summary>
        /// <returns>视图</returns>
        [HandleException]
        public ActionResult CpackPlaceList(bool? callBack)
        {
            CpackPlaceModel model = new CpackPlaceModel();

            // Only when callBack is true are the buffered query values loaded; a plain request
            // starts with an empty model.
            if (callBack != null && (bool)callBack)
            {
                TryGetSelectBuffer<CpackPlaceModel>(ref model);
            }
            // The grid has no row numbers and loads its data from GetList.
            model.rownumbers = false;
            model.url = "/CpackPlace/GetList";
            return View("CpackPlaceList", model);
        }

        /// <summary>
        /// 获取转换包装台信息列表
        /// </summary>
        /// <returns>转换包装台信息列表</returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            CpackPlaceModel model = null;
            DataResult<DataPage> result = null;
            DataPage dataPage = null;

            ServiceAgent agent = GetServiceAgent();

            CpackPlace entity = null;

            try
            {
                //获得请求转换包装台信息集合时提交的用户查询条件和分页参数信息
                model = base.GetModel<CpackPlaceModel>();
                // On a callback the buffered conditions replace the posted ones; otherwise the
                // posted ones are buffered, so a later CpackPlaceList(true) can restore them.
                if (callBack != null && (bool)callBack)
                {
                    TryGetSelectBuffer<CpackPlaceModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<CpackPlaceModel>(model);
                }
                // Paging is read from the model before it is copied into the entity that carries
                // the filter fields.
                dataPage = base.GetDataPage(model);

                entity = CopyToModel<CpackPlace, CpackPlaceModel>(model);

                result = agent.InvokeServiceFunction<DataResult<DataPage>>(DictService.QueryCpackPlaceList.ToString(), entity, dataPage);

                if (result.Ex != null)
                    throw result.Ex;

                DateGridResult<CpackPlace> gridResult = new DateGridResult<CpackPlace>();

                gridResult.Total = result.Result.RecordCount;
                // The service returns the rows as JSON text in Result.Result and the full match
                // count in RecordCount, which becomes the grid's Total for paging.
                gridResult.Rows = JsonConvertHelper.GetDeserialize<List<CpackPlace>>(result.Result.Result.ToString());
                return Content(gridResult.GetJsonSource());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 转换包装台信息编辑视图
        /// </summary>
        /// <returns>转换包装台信息编辑视图</returns>
        [HandleException]
        public ActionResult CpackPlaceEdit()
        {
            CpackPlaceModel model = new CpackPlaceModel();
            // With no id the view gets an empty model for a new record; with an id it gets the
            // stored record.
            string id = this.Request.Params["id"];
            CpackPlace entity = new CpackPlace();
            DataResult<CpackPlace> result = new DataResult<CpackPlace>();
            ServiceAgent agent = GetServiceAgent();
            try
            {
                //查询转换包装台信息
                if (!string.IsNullOrEmpty(id))
                {
                    entity.CPACKPLACEID = id;
                    result = agent.InvokeServiceFunction<DataResult<CpackPlace>>(DictService.GetCpackPlace.ToString(), entity);

                    if (result.Ex != null)
                        throw result.Ex;

                    model = CopyToModel<CpackPlaceModel, CpackPlace>(result.Result);
                }

                return View(model);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存转换包装台信息
        /// </summary>
        /// <returns>执行状态视图，成功-Json，失败-HTML</returns>
        [HandleException]
        [HttpPost]
        public ActionResult CpackPlaceSave(CpackPlaceModel saveModel)
        {
            CpackPlace entity = null;
            ServiceAgent agent = this.GetServiceAgent();
            DataResult<int> saveResult = new DataResult<int>();
            try
            {
                entity = this.CopyToModel<CpackPlace, CpackPlaceModel>(saveModel);
                // An empty CPACKPLACEID selects insert; any other value selects update of that
                // record.
                if (string.IsNullOrEmpty(entity.CPACKPLACEID))
                    saveResult = agent.InvokeServiceFunction<DataResult<int>>(DictService.InsertCpackPlace.ToString(), new object[1]
                    {
            entity
                    });
                else
                    saveResult = agent.InvokeServiceFunction<DataResult<int>>(DictService.UpdateCpackPlace.ToString(), new object[1]
                    {
            entity
                    });
                if (saveResult.Ex != null)
                    throw saveResult.Ex;
                // A failure the service reports without an exception re-renders the edit view with
                // the user's input and the message looked up from MsgCode.
                if (!saveResult.IsSuccess)
                {
                    this.SetMessage(this.GetResourceValueByCode(saveResult.MsgCode));
                    return this.View("CpackPlaceEdit", saveModel);
                }
                // On success the script reloads page 1 of the parent list, shows the result
                // message there and closes the popup window.
                return this.GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", this.GetResourceValueByCode(saveResult.MsgCode)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除转换包装台信息
        /// </summary>
        /// <returns>执行状态视图，成功-Json，失败-HTML</returns>
        [HttpPost]
        [HandleException]
        public ActionResult CpackPlaceDelete()
        {
            string code = Request.Form["selectKey"];
            // selectKey holds the chosen keys joined by colons, so "A:B" becomes the list
            // ["A","B"] passed to the delete service.
            string[] array = code.Split(":".ToCharArray());
            DataResult<int> result = null;
            ServiceAgent agent = GetServiceAgent();

            try
            {
                result = agent.InvokeServiceFunction<DataResult<int>>(DictService.DeleteCpackPlace.ToString(), array.ToList<string>());

                // The service's own Msg text wins; only when it is empty is the message resolved
                // from MsgCode.
                if (string.IsNullOrEmpty(result.Msg))
                {
                    base.SetMessage(base.GetResourceValueByCode(result.MsgCode));
                }
                else
                {
                    base.SetMessage(result.Msg);
                }
                // Renders the list as a callback, so the filters buffered by GetList are restored
                // after the delete.
                return CpackPlaceList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出转换包装台信息
        /// </summary>
        /// <returns>转换包装台信息信息列表</returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            string code = Request.Form["selectKey"];
            CpackPlaceModel model = null;
            CpackPlace entity = null;
            DataTable result = null;
            ServiceAgent agent = GetServiceAgent();

            try
            {
                model = GetModel<CpackPlaceModel>();

                entity = CopyToModel<CpackPlace, CpackPlaceModel>(model);
                // The raw selectKey string is placed in the key field unsplit, and the service
                // receives it together with the posted filter fields.
                entity.CPACKPLACEID = code;
                result = agent.InvokeServiceFunction<DataTable>(DictService.ExportCpackPlace.ToString(), entity);
                IEFileTool iEFileTool = new IEFileTool();
                // The DataTable returned by the service is turned into an .xls download named by
                // the second argument, using the "CpackPlace" layout.
                return iEFileTool.GetExcelFileResult("CpackPlace", "转换包装台信息.xls", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据模板导入转换包装台信息
        /// </summary>
        /// <returns>执行状态视图，成功-Json，失败-HTML</returns>
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
            DataTable errolDataTable = null;
            List<CpackPlace> entitys = new List<CpackPlace>();
            DataResult<ImportMessage> res = null;
            // Path.GetFileName keeps only the name part of the posted value, so reading and the
            // final delete both work on a file directly under the temp path.
            string fileName = Path.GetFileName(Request.Form["fileName"]);
            ServiceAgent agent = GetServiceAgent();
            DataTable errorDataTable = new DataTable();
            try
            {
                errolDataTable = this.GetTableByExcel("CpackPlace", fileName, errolDataTable);
                //错误行创建
                var result = from t in errolDataTable.AsEnumerable()
                             group t by new
                             {
                                 t1 = t.Field<string>("CPACKPLACENO"),
                                 t2 = t.Field<string>("CORPCODE")
                             } into m
                             select
                             new
                             {
                                t1 = m.Key.t1,
                                t2 = m.Key.t2,
                                t3 = m.Last().Field<string>("CPACKPLACENAME"),
                                t4 = m.Last().Field<string>("REMARK"),
                                t5 = m.Last().Field<string>("InfoError")
                             };
                // Clone copies only the columns, giving an empty table for the deduplicated rows.
                errorDataTable = errolDataTable.Clone();
                foreach (var r in result.ToList())
                {
                    DataRow dr = errorDataTable.NewRow();
                    dr["CPACKPLACENO"] = r.t1;
                    dr["CORPCODE"] = r.t2;
                    dr["CPACKPLACENAME"] = r.t3;
                    dr["REMARK"] = r.t4;
                    dr["InfoError"] = r.t5;
                    errorDataTable.Rows.Add(dr);
                }

                // Entities are built from the deduplicated table, so their order matches
                // errorDataTable's rows.
                entitys = BindHelper.ConvertToList<CpackPlace>(errorDataTable).ToList();
                res = agent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ImportCpackPlace.ToString(), entitys);

                if (res.Ex != null)
                {
                    throw res.Ex;
                }

                // Each error Key is a 1-based position in the imported list: Key 1 writes to
                // Rows[0] of errorDataTable.
                if (res.Result.failureNum != 0)
                {
                    foreach (RowError e in res.Result.Errors)
                    {
                        errorDataTable.Rows[(e.Key - 1)]["InfoError"] = e.Value;
                    }
                    ImportMessageModel model = new ImportMessageModel();
                    model.InfoName = "CpackPlace";
                    model.ReturnUrl = "/CpackPlace/CpackPlaceList?callBack=true";
                    model.Message = res.Result;
                    model.ErrorDt = errorDataTable;
                    // When any row fails, a result page shows the counts and the annotated error
                    // table, with a link back to the list as a callback.
                    MessageOutputController controller = new MessageOutputController();
                    return controller.OutputImportMessage(model);
                }

                // When every row succeeds, the message reports the insert and update counts, and
                // the list is shown with its restored filters.
                SetMessage(this.GetResourceValueByCode(res.MsgCode) + "，如下：<br/>新增" + res.Result.insertNum + "条，更新" + res.Result.updateNum + "条");
                return CpackPlaceList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The uploaded file under the temp path is deleted whether the import succeeds or
                // throws.
                System.IO.File.Delete(MvcApplication.TempPath + fileName);
            }
        }

        /// <summary>
        /// 导出转换包装台信息信息模板
        /// </summary>
        /// <returns>转换包装台信息信息模板文件</returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is a fixed file in the Temp folder under the application base
                // directory; the download name is URL-encoded because it is not ASCII.
                string templatePath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string templateName = "CpackPlaceList.xls";
                return File(templatePath + templateName, "application/vnd.ms-excel", Url.Encode("转换包装台信息模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
