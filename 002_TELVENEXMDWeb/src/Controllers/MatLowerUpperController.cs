/*
 * Serves the screens and grid data for maintaining per-material lower and upper stock limits,
 * passing each request to backend service functions through a ServiceAgent. The list view points
 * its grid at GetList, which either saves the current query into the select buffer or restores it
 * from there. MatLowerUpperList(true) reads that buffer back, so the list reopens with its last
 * filter after a delete or an import. The edit form loads a record by ID, and SingleTableSave
 * creates or modifies it depending on whether MATLUID is empty. Export sends the current filter to
 * a service and returns an Excel file. Import merges duplicate sheet rows, saves them in one call
 * and writes any per-row errors back into an error table.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.InfoValidate;
using TELVENEX.ServicesAgent;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Common.Serialization;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.Entity;
using TELVENEX.Common.Web.Models;
using System.IO;
using System.Web.Mvc.Html;
using QMFrameWork.Common.Extend;
using System.Data;
using QMFrameWork.Data.Criteria;
using System.Linq;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 结构体
    /// 最值库存预警控制器
    /// </summary>
    public class MatLowerUpperController : QController
    {
        #region 显示

        /// <summary>
        /// 列表控制模型
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 最值库存预警
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult MatLowerUpperEdit()
        {
            var model = new MatLowerUpperModel();

            // Request.Params reads the query string and the form alike; an empty or missing ID
            // means the form opens for a new record.
            string Id = Request.Params["ID"];

            //初始化,界面传回的对象实体
            MatLowerUpper entityView = new MatLowerUpper();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                //修改状态
                if (!string.IsNullOrEmpty(Id))
                {
                    //通过页面传递的实体对象,并设置"同步或修改的"状态时,用于查询更改之前的对象.
                    entityView.MATLUID = Id;
                    // Only MATLUID is filled on the entity sent to the lookup, and the entity the
                    // service returns replaces entityView.
                    entityView = serviceAgent.InvokeServiceFunction<MatLowerUpper>(DictService.GetMatLowerUpperById.ToString(), entityView);
                    model = CopyToModel<MatLowerUpperModel, MatLowerUpper>(entityView);

                    // Besides the copied fields, the stored line and material IDs are also kept in
                    // HiddeLineId and HiddeMatId.
                    model.HiddeLineId = entityView.LINEID;
                    model.HiddeMatId = entityView.MATERIALID;
                }
                else
                {
                    //新增状态
                    model.MATLUID = "";
                    // Together with the empty MATLUID set just above, this is what SingleTableSave
                    // later reads as a create; CORPID and WERKSID also start empty.
                    model.CORPID = "";
                    model.WERKSID = "";
                }
                return View(model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取表头信息
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult MatLowerUpperList(bool? callBack)
        {
            var model = new MatLowerUpperModel();
            // TryGetSelectBuffer replaces model through its out parameter with the query that
            // GetList stored, so the grid keeps its previous filter.
            if (callBack == true) { base.TryGetSelectBuffer<MatLowerUpperModel>(out model); }

            model.rownumbers = false;
            // Set after the buffer restore so that a restored model still gets the grid settings,
            // including the data URL that points at GetList.
            model.url = "/MatLowerUpper/GetList";

            return View("MatLowerUpperList", model);
        }

        #endregion

        #region 保存

        /// <summary>
        /// 保存单挑数据
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableSave(MatLowerUpperModel saveModel)
        {
            MatLowerUpper entityView = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            DataResult<int> result = new DataResult<int>();
            try
            {
                entityView = CopyToModel<MatLowerUpper, MatLowerUpperModel>(saveModel);

                // An empty MATLUID selects the create service; any other value selects modify with
                // the same entity.
                if (string.IsNullOrEmpty(entityView.MATLUID))
                {
                    // LINEID can arrive as a comma-separated list, and only its first item is
                    // saved; for example "L01,L02" becomes "L01".
                    entityView.LINEID = entityView.LINEID.Split(',').ToArray()[0].ToString();
                    result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.CreationMatLowerUpper.ToString(), entityView);
                }
                else
                {
                    entityView.LINEID = entityView.LINEID.Split(',').ToArray()[0].ToString();
                    // On modify the delete flag is always sent as "0".
                    entityView.FLGDEL = "0";
                    result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.ModifyMatLowerUpper.ToString(), entityView);
                }

                #region 服务端发生异常

                // A service-side exception comes back inside the result and is thrown again here,
                // before IsSuccess is checked.
                if (result.Ex != null) { throw result.Ex; }

                #endregion

                #region 业务发生错误

                if (result.IsSuccess == false)
                {
                    // The message text is Msg when the service gives one; otherwise it is looked
                    // up from resources by MsgCode.
                    if (string.IsNullOrEmpty(result.Msg))
                    {
                        base.SetMessage(base.GetResourceValueByCode(result.MsgCode));
                    }
                    else
                    {
                        base.SetMessage(result.Msg);
                    }
                    // On a business failure the edit view is shown again with the posted model, so
                    // the user's input stays on the form.
                    return View("MatLowerUpperEdit", saveModel);
                }

                #endregion

                #region 更新成功

                // On success the returned script runs in the parent window: it reloads the list at
                // page 1, shows the save message and closes the popup.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除单表结构
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            string selectKey = Request.Form["selectKey"];
            // The keys come as one colon-separated string; for example "a:b" gives ["a","b"], and
            // every key goes to the delete service in a single call.
            string[] selectKeys = selectKey.Split(':');

            DataResult<int> result = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.DeleteMatLowerUpper.ToString(), selectKeys.ToList());
                // The message is taken from Msg or from MsgCode whatever IsSuccess says, and the
                // list is then rebuilt from the buffered query.
                if (string.IsNullOrEmpty(result.Msg))
                {
                    base.SetMessage(base.GetResourceValueByCode(result.MsgCode));
                }
                else
                {
                    base.SetMessage(result.Msg);
                }
                return MatLowerUpperList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 其他

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<MatLowerUpperModel> listData = new List<MatLowerUpperModel>();

            MatLowerUpperModel model = null;
            DataPage page = null;
            ServiceAgent serviceAgent = GetServiceAgent();

            try
            {
                MatLowerUpper mapModel = null;
                model = GetModel<MatLowerUpperModel>();
                // When callBack is present, true or false, the query is restored from the select
                // buffer; when absent, the query posted by the grid is saved there for
                // MatLowerUpperList and later callbacks.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<MatLowerUpperModel>(out model);
                }
                else
                {
                    SetSelectBuffer<MatLowerUpperModel>(model);
                }

                if (!string.IsNullOrEmpty(model.LINEID))
                {
                    // Same first-item rule as in SingleTableSave: "L01,L02" is sent as "L01".
                    model.LINEID = model.LINEID.Split(',')[0];
                }

                page = GetDataPage(model);//包含分页，排序信息
                mapModel = CopyToModel<MatLowerUpper, MatLowerUpperModel>(model);
                // The service gets both the filter entity and the page, which carries paging and
                // sorting, and returns the page with RecordCount and Result filled.
                page = serviceAgent.InvokeServiceFunction<DataPage>(DictService.GetMatLowerUppers.ToString(), mapModel, page);

                DateGridResult<MatLowerUpper> dateGridResult = new DateGridResult<MatLowerUpper>();
                dateGridResult.Total = page.RecordCount;//数据库中查出来的，不用额外计算
                // Result holds JSON text that is deserialized into the row list; Total is
                // RecordCount, so the grid pages over the whole result set and not just this page.
                dateGridResult.Rows = JsonConvertHelper.GetDeserialize<List<MatLowerUpper>>(page.Result.ToString());

                return Content(dateGridResult.GetJsonSource());
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Excle导出导入

        /// <summary>
        /// 导出
        /// </summary>
        /// <returns></returns>        
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            string selectKey = Request.Form["selectKey"];

            MatLowerUpperModel saveModel = null;
            MatLowerUpper entityView = null;
            DataTable dt = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                saveModel = GetModel<MatLowerUpperModel>();
                entityView = CopyToModel<MatLowerUpper, MatLowerUpperModel>(saveModel);
                // The posted selectKey goes into MATLUID alongside the other filter fields from
                // the form.
                entityView.MATLUID = selectKey;
                if (!string.IsNullOrEmpty(entityView.LINEID))
                {
                    entityView.LINEID = entityView.LINEID.Split(',')[0];
                }

                dt = serviceAgent.InvokeServiceFunction<DataTable>(DictService.ExportMatLowerUpperInfo.ToString(), entityView);

                IEFileTool ieTool = new IEFileTool();
                // "MatLowerUpper" selects the column layout, and the second argument is the name
                // of the downloaded file.
                return ieTool.GetExcelFileResult("MatLowerUpper", "零件高低储信息.xls", dt);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 单据导入
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            var fileName = Request.Form["fileName"];

            var serviceAgent = GetServiceAgent();
            ImportMessage importMessage = new ImportMessage();
            List<CheckResult> checkResults = new List<CheckResult>();

            List<MatLowerUpper> entityViews = new List<MatLowerUpper>();

            //执行插入或更新操作的返回信息
            DataResult<ImportMessage> result = null;
            DataTable ErrDt = new DataTable();
            try
            {
                IEFileTool ie = new IEFileTool();
                DataTable tableInfo = null;
                // Reads the uploaded file named in the form using the "MatLowerUpper" column
                // layout.
                tableInfo = base.GetTableByExcel("MatLowerUpper", fileName, tableInfo);

                // Rows sharing material, company, line and plant collapse into one row whose other
                // values come from the last such row; two rows for the same key with lower limits
                // 10 then 20 yield one row with 20. Groups keep the order in which each key first
                // appears.
                var Rows = tableInfo.AsEnumerable().GroupBy(t => new { t1 = t.Field<string>("MATERIALNO"), t2 = t.Field<string>("CORPCODE"), t3 = t.Field<string>("LINENO"), t4 = t.Field<string>("WERKSNO") })//按料号、公司、线别、工厂分组
            .Select((m) =>
            {
                return new
                {
                    MATERIALNO = m.Key.t1,
                    CORPCODE = m.Key.t2,
                    LINENO = m.Key.t3,
                    WERKSNO = m.Key.t4,
                    LOWERNUMBER = m.Last().Field<string>("LOWERNUMBER"),
                    UPPERNUMBER = m.Last().Field<string>("UPPERNUMBER"),
                    LOWERALERTFLAG = m.Last().Field<string>("LOWERALERTFLAG"),
                    UPPERALERTFLAG = m.Last().Field<string>("UPPERALERTFLAG"),
                    CACHELOWNUMBER = m.Last().Field<string>("CACHELOWNUMBER"),
                    InfoError = m.Last().Field<string>("InfoError")
                };
            });

                // Clone copies only the columns, so ErrDt holds one row per group, and the row
                // numbers the service reports index ErrDt, not the original sheet.
                ErrDt = tableInfo.Clone();
                foreach (var item in Rows.ToList())
                {
                    var row = ErrDt.NewRow();
                    row["MATERIALNO"] = item.MATERIALNO;
                    row["CORPCODE"] = item.CORPCODE;
                    row["LINENO"] = item.LINENO;
                    row["WERKSNO"] = item.WERKSNO;
                    row["LOWERNUMBER"] = item.LOWERNUMBER;
                    row["UPPERNUMBER"] = item.UPPERNUMBER;
                    row["LOWERALERTFLAG"] = item.LOWERALERTFLAG;
                    row["UPPERALERTFLAG"] = item.UPPERALERTFLAG;
                    row["CACHELOWNUMBER"] = item.CACHELOWNUMBER;
                    row["InfoError"] = item.InfoError;
                    ErrDt.Rows.Add(row);
                }

                entityViews = BindHelper.ConvertToList<MatLowerUpper>(ErrDt).ToList();

                //批量保存信息
                result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.ImportMatLowerUpperInfo.ToString(), entityViews);
                if (result.Ex != null) { throw result.Ex; }

                //有未导入成功的记录
                if (result.Result.failureNum != 0)
                {
                    foreach (RowError rowError in result.Result.Errors)
                    {
                        // rowError.Key is treated as 1-based: Key 1 marks ErrDt.Rows[0], writing
                        // the message into its InfoError column.
                        ErrDt.Rows[rowError.Key - 1]["InfoError"] = rowError.Value;
                    }
                    //错误记录-输出（Excel）
                    ImportMessageModel import = new ImportMessageModel();
                    import.InfoName = "MatLowerUpper";
                    import.ReturnUrl = "/MatLowerUpper/MatLowerUpperList?callBack=true";
                    import.Message = result.Result;
                    import.ErrorDt = ErrDt;

                    // The error table and the import summary go to MessageOutputController;
                    // ReturnUrl brings the user back to the list with callBack=true so the filter
                    // is restored.
                    return new MessageOutputController().OutputImportMessage(import);
                }
                else
                {
                    // When no row fails, the message reports how many records were inserted and
                    // how many updated.
                    base.SetMessage(base.GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                    return MatLowerUpperList(true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string fileName = "MatLowerUpper.xls";//导入的模板

                // The template is read from the Temp folder under the application base directory;
                // the download name is URL-encoded so the non-ASCII file name survives the header.
                return File(basePath + fileName, "application/vnd.ms-excel", Url.Encode("零件高低储导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 部分更新

        /// <summary>
        /// 更新Partial内的工厂
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivMat(string WERKSID)
        {
            MatLowerUpperModel model = new MatLowerUpperModel();
            try
            {
                // Only WERKSID is set, so the "MatWerks" partial is rendered for that plant and
                // nothing else.
                model.WERKSID = WERKSID;

                return PartialView("MatWerks", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新Partial内的线别
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivLine(string CORPID)
        {
            MatLowerUpperModel model = new MatLowerUpperModel();
            try
            {
                model.CORPID = CORPID;

                // Only CORPID is set, so the line input partial is rendered for the chosen
                // company.
                return PartialView("LineInputUserControl", model);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
