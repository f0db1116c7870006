/*
 * Serves the MVC pages for maintaining material records: editing, saving, deleting, paged listing,
 * Excel export and import, template download, and stopping or restoring records. Each action gets
 * a ServiceAgent and calls a named DictService function, copying between MaterialModel and the
 * Material entity with CopyToModel. The edit and save paths share FillRoles, which loads every
 * sort and marks the ones attached to the record as selected, so a re-rendered edit form keeps its
 * sort choices. GetList stores its query in the select buffer, and actions that finish on the list
 * (delete, import, restore) call MaterialList(true) so the grid reloads with the last query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.IO;

using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using QMFrameWork.WebUI.DataSource;

using QMFrameWork.Common.Serialization;

using TELVENEX.Entity;
using TELVENEX.ServicesAgent;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web.Models;
using QMFrameWork.WebUI.Layout;
using QMFrameWork.Common.Util;
using QMFrameWork.Log;


namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// GetServiceAgent, GetModel, CopyToModel, SetMessage, GetJsViewResult and the select-buffer
    /// helpers called below are not defined in this class and come from QController.
    /// </summary>
    public class MaterialController : QController
    {

        #region 方法
        /// <summary>
        /// 默认主页控制器
        /// </summary>
        /// <returns>默认主页视图</returns>
        public ActionResult Index()
        {
            return View();
        }

        #region 零件信息
        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns> 
        [HandleException]
        public ActionResult MaterialEdit()
        {
            MaterialModel materialModel = new MaterialModel();
            // Request.Params covers both query string and form values; an empty or missing id
            // means the form is for a new record.
            string id = Request.Params["MATERIALID"];
            Material material = new Material();
            List<MaterialSort> myMaterialsorts = new List<MaterialSort>();
            ServiceAgent sa = GetServiceAgent();

            try
            {
                // With no id the lookups are skipped: MATERIALLEVEL starts at 9 and FillRoles gets
                // an empty list, so no sort is preselected.
                if (!string.IsNullOrEmpty(id))
                {
                    material.MATERIALID = id;
                    material = sa.InvokeServiceFunction<Material>(DictService.MaterialForEditGetService.ToString(), new object[] { material });
                    // MATSORTID holds a comma-separated list of sort ids, and each one is fetched
                    // on its own; for example "A,B" makes two service calls and puts two sorts in
                    // myMaterialsorts.
                    string[] matSortIDs = material.MATSORTID.Split(",".ToCharArray());
                    foreach (var matid in matSortIDs)
                    {
                        MaterialSort ms = sa.InvokeServiceFunction<MaterialSort>(DictService.MaterialSortForEditGetService.ToString(), new object[] { new MaterialSort() { MATSORTID = matid } });
                        myMaterialsorts.Add(ms);
                    }
                    materialModel = CopyToModel<MaterialModel, Material>(material);
                }
                else materialModel.MATERIALLEVEL = 9;
                FillRoles(materialModel, myMaterialsorts);

                return View(materialModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends one SelectListItem per sort returned by MaterialSortQueryService to
        /// model.SelectedMATSORT; only a null list is created here, and an existing list is kept
        /// and added to.
        /// </summary>
        private void FillRoles(MaterialModel model, List<MaterialSort> matsort)
        {
            MaterialSort materialsort = new MaterialSort();
            ServiceAgent sa = null;
            try
            {
                sa = GetServiceAgent();
                List<MaterialSort> materialsorts = sa.InvokeServiceFunction<List<MaterialSort>>(DictService.MaterialSortQueryService.ToString());
                if (model.SelectedMATSORT == null) model.SelectedMATSORT = new List<System.Web.Mvc.SelectListItem>();
                foreach (var sort in materialsorts)
                {
                    var item = new SelectListItem();
                    item.Value = sort.MATSORTID;
                    item.Text = sort.SORTNAME;
                    // Matching is by MATSORTID alone; with matsort holding only sort B, a query
                    // result of A, B, C gives items whose Selected values are false, true, false.
                    item.Selected = matsort.Exists(p => p.MATSORTID == sort.MATSORTID);
                    model.SelectedMATSORT.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(MaterialModel saveModel)
        {
            Material material = null;
            ServiceAgent sa = GetServiceAgent();
            // Relation carries the chosen sort ids as one comma-separated form value.
            string selectModel = Request.Form["Relation"];
            string[] selectList = null;
            Material mdto = new Material();
            List<MaterialSort> myMaterialsorts = new List<MaterialSort>();
            DataResult<int> dr = new DataResult<int>();

            bool wareFlag = false;
            try
            {
                material = CopyToModel<Material, MaterialModel>(saveModel);
                // When no sort is posted, MATERIALSORT keeps whatever CopyToModel produced and
                // wareFlag stays false.
                if (!string.IsNullOrEmpty(selectModel))
                {
                    selectList = selectModel.Split(",".ToCharArray());
                    foreach (var mk in selectList)
                    {
                        var mtsoft = new MaterialSort();
                        mtsoft.MATSORTID = mk;
                        mtsoft = sa.InvokeServiceFunction<MaterialSort>(DictService.MaterialSortForEditGetService.ToString(), new object[] { mtsoft });
                        myMaterialsorts.Add(mtsoft);
                        // A chosen sort whose MATSORTNO is "03" makes MATERIALNAME mandatory; the
                        // check runs below, before any insert or update is sent.
                        if (mtsoft.MATSORTNO == "03")
                        {
                            wareFlag = true;
                        }
                    }
                    material.MATERIALSORT = myMaterialsorts;
                }
                if (wareFlag)
                {
                    if (string.IsNullOrEmpty(material.MATERIALNAME))
                    {
                        SetMessage("自制件零件名称必填");
                        // FillRoles rebuilds the options from the posted sorts so the re-rendered
                        // form shows them still selected.
                        FillRoles(saveModel, myMaterialsorts);
                        return View("MaterialEdit", saveModel);

                    }
                }

                ///根据id判断为新增还是修改
                if (string.IsNullOrEmpty(material.MATERIALID))
                {
                    dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.MaterialInsertService.ToString(), new object[] { material });
                }
                else
                {
                    dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.MaterialUpdateService.ToString(), new object[] { material });
                }
                // A service-side exception comes back inside dr.Ex and is rethrown so
                // HandleException deals with it; a business failure (IsSuccess false) instead
                // returns to the edit form with dr.Msg and rebuilt sort options.
                if (dr.Ex != null) throw dr.Ex;
                if (!dr.IsSuccess)
                {
                    SetMessage(dr.Msg);
                    FillRoles(saveModel, myMaterialsorts);
                    return View("MaterialEdit", saveModel);
                }
                // On success the response is script run in the parent page: it reloads the list at
                // page 1, shows the save message and closes the app window holding the form.
                return GetJsViewResult(string.Format(@"parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the posted selectKey to the physical delete service and then renders the list with
        /// the stored query.
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            string selectMaterialID = Request.Form["selectKey"];
            ServiceAgent sa = GetServiceAgent();
            DataResult<int> dr = null;

            try
            {
                dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.MaterialPhyDeleteService.ToString(), new object[] { selectMaterialID });
                // An empty dr.Msg is treated as success; any message from the service is shown
                // unchanged.
                if (string.IsNullOrEmpty(dr.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(dr.Msg);
                }
                return MaterialList(true);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// 分页查询零件信息
        /// </summary>

        [HandleException]
        public ActionResult MaterialList(bool? callBack)
        {
            MaterialModel materialModel = new MaterialModel();
            // The stored query is restored only when callBack is true; otherwise the list opens
            // with a fresh model. The grid itself loads its rows from GetList.
            if (callBack == true)
                TryGetSelectBuffer<MaterialModel>(ref materialModel);

            materialModel.rownumbers = false;
            materialModel.url = "/Material/GetList";
            return View("MaterialList", materialModel);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="callBack">回传表头true加载表格</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            ///返回模型集合
            List<MaterialModel> result = new List<MaterialModel>();
            ///查询条件模型
            MaterialModel model = null;
            ///分页类
            DataPage dataPage = null;
            ///服务对象
            ServiceAgent sa = GetServiceAgent();
            ///查询实体
            Material search = null;
            DataResult<DataPage> dr = null;

            try
            {
                model = GetModel<MaterialModel>();
                // callBack true reuses the stored query, as after delete or import; any other
                // value stores the incoming query so the next callback returns to it.
                if (callBack == true)
                {
                    TryGetSelectBuffer<MaterialModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<MaterialModel>(model);
                }
                // Normalises STOPFLG so the search always carries "1" or "0": only "1" is kept,
                // and anything else, including null, becomes "0".
                if (model.STOPFLG == "1")
                {
                    model.STOPFLG = "1";
                }
                else
                {
                    model.STOPFLG = "0";
                }
                ///获取分页数据
                dataPage = GetDataPage(model);
                ///转换成实体对象
                search = CopyToModel<Material, MaterialModel>(model);
                ///查询
                dr = sa.InvokeServiceFunction<DataResult<DataPage>>(DictService.MaterialQueryPageService.ToString(), new object[] { search, dataPage });
                // After the exception check, dr.Result.Result is a JSON string deserialized into
                // Material rows, and RecordCount becomes the grid total.
                if (dr.Ex != null) throw dr.Ex;
                ///处理datagrid
                DateGridResult<Material> by = new DateGridResult<Material>();
                by.Total = dr.Result.RecordCount;
                by.Rows = JsonConvertHelper.GetDeserialize<List<Material>>(dr.Result.Result.ToString());


                return Content(by.GetJsonSource());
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
            MaterialModel materialModel = null;
            Material material = null;
            DataTable dt = new DataTable();

            ServiceAgent sa = GetServiceAgent();
            string selectKey = Request.Form["selectKey"];
            
            try
            {
                ///将类赋值
                materialModel = GetModel<MaterialModel>();
                ///转换成实体对象
                material = CopyToModel<Material, MaterialModel>(materialModel);
                // The posted selectKey overwrites MATERIALID on the search built from the form, so
                // the export service receives both the filter fields and the selected key.
                material.MATERIALID = selectKey;

                dt = sa.InvokeServiceFunction<DataTable>(DictService.MaterialExportExcelService.ToString(), new object[] { material });
                IEFileTool tool = new IEFileTool();

                // The table is returned as a download named 零件信息.xls through IEFileTool, with
                // "Material" passed as the first argument.
                return tool.GetExcelFileResult("Material", "零件信息.xls", dt);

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
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
            DataTable dataTask = null;

            DataTable dt = new DataTable();
            List<Material> result = new List<Material>();
            DataResult<ImportMessage> dr = null;
            //获取导入文件名
            String fileName = Request.Form["fileName"];
            ServiceAgent sa = GetServiceAgent();

            try
            {
                // Reads the uploaded file named by the posted fileName into a DataTable; that file
                // is removed in the finally block.
                dataTask = GetTableByExcel("Material", fileName, dataTask);

                //根据MATERIALNO和WERKSNO进行分组
                var items = (from rows in dataTask.AsEnumerable()
                             group rows by new
                             {
                                 MATERIALNO = rows.Field<string>("MATERIALNO"),
                                 WERKSNO = rows.Field<string>("WERKSNO")
                             }
                                 into m
                                 select new
                                 {
                                     // Rows sharing MATERIALNO and WERKSNO become one material:
                                     // their SORTNAME values are joined with commas without
                                     // duplicates, and every other column comes from the group's
                                     // last row. For example rows (M1, W1, A, name1) and (M1, W1,
                                     // B, name2) give one row with SORTNAME "A,B" and MATERIALNAME
                                     // name2.
                                     m.Key.MATERIALNO,
                                     m.Key.WERKSNO,
                                     SORTNAME = string.Join(",", m.Select(x => x.Field<string>("SORTNAME")).Distinct().ToArray()),
                                     MATERIALNAME = m.Last().Field<string>("MATERIALNAME"),
                                     MATERIALLEVEL = m.Last().Field<string>("MATERIALLEVEL"),
                                     STOPFLG = m.Last().Field<string>("STOPFLG"),
                                     CONSUMETIME = m.Last().Field<string>("CONSUMETIME"),
                                     STOPREASON = m.Last().Field<string>("STOPREASON"),
                                     InfoError = m.Last().Field<string>("InfoError")
                                 });
                //将原来的表结构转换成实体，构造一个新表，加上结果列
                dt = dataTask.Clone();
                // dt is a Clone of the import table, so it has the same columns and no rows; one
                // row is added per group, in the order each key first appears.
                foreach (var m in items.ToList())
                {
                    DataRow tmpRow = dt.NewRow();
                    tmpRow["MATERIALNO"] = m.MATERIALNO;
                    tmpRow["WERKSNO"] = m.WERKSNO;
                    tmpRow["SORTNAME"] = m.SORTNAME;
                    tmpRow["MATERIALNAME"] = m.MATERIALNAME;
                    tmpRow["MATERIALLEVEL"] = m.MATERIALLEVEL;
                    
                    tmpRow["STOPFLG"] = m.STOPFLG;
                    tmpRow["CONSUMETIME"] = m.CONSUMETIME;
                    tmpRow["STOPREASON"] = m.STOPREASON;
                   
                    tmpRow["InfoError"] = m.InfoError;

                    dt.Rows.Add(tmpRow);
                }
                // BindHelper.ConvertToList maps the grouped rows to Material entities, which are
                // sent to the import service as one list.
                result = QMFrameWork.Common.Util.BindHelper.ConvertToList<Material>(dt).ToList();

                //调用服务端方法
                dr = sa.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.MaterialImportExcelService.ToString(), new object[] { result });
                //报错则返回
                if (dr.Ex != null)
                {
                    throw dr.Ex;
                }
                // Error keys are used as 1-based positions into dt, the grouped table rather than
                // the raw sheet; for example key 3 writes its message into the InfoError column of
                // the third grouped row.
                if (dr.Result.failureNum != 0)
                {
                    foreach (var m in dr.Result.Errors)
                    {
                        dt.Rows[m.Key - 1]["InfoError"] = m.Value;
                    }
                    ImportMessageModel messageModel = new ImportMessageModel();
                    messageModel.InfoName = "Material";
                    messageModel.ReturnUrl = "/Material/MaterialList?callBack=true";
                    messageModel.Message = dr.Result;
                    messageModel.ErrorDt = dt;
                    // Any failure sends the user to the import-message page built by
                    // MessageOutputController, carrying the counts, the grouped table with its
                    // InfoError column filled in, and a link back to the list with the stored
                    // query.
                    return (new MessageOutputController()).OutputImportMessage(messageModel);
                }

                // With no failures, the list shows the resource text for dr.MsgCode followed by
                // the inserted and updated counts.
                SetMessage(GetResourceValueByCode(dr.MsgCode) + "，如下：<br/>新增" + dr.Result.insertNum + "条，更新" + dr.Result.updateNum + "条");
                return MaterialList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether the import returns or throws; Path.GetFileName keeps only the name
                // part of the posted value before it is joined to TempPath.
                System.IO.File.Delete(MvcApplication.TempPath + System.IO.Path.GetFileName(fileName));
            }
        }

        /// <summary>
        /// Serves the fixed file Temp/Material.xls under the application base directory as an Excel
        /// download, suggesting the URL-encoded name 零件信息导入模板.xls.
        /// </summary>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {

                string filePath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string fileName = @"Material.xls";
                return File(filePath + fileName, "application/vnd.ms-excel", Url.Encode("零件信息导入模板.xls"));
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion

        #region 零件停用
        /// <summary>
        /// Renders the stop-reason form with the request's type value copied into MATITEM for the
        /// view.
        /// </summary>
        [HandleException]
        public ActionResult StopReason()
        {
            MaterialModel materialModel = new MaterialModel();
            string mattpye = Request.Params["type"];
            materialModel.MATITEM = mattpye;
            return View(materialModel);
        }

        [HandleException]
        public ActionResult Stop(MaterialModel saveModel)
        {
            Material material = null;
            string mattpye = Request.Params["type"];
            material = CopyToModel<Material, MaterialModel>(saveModel);
            // Type "R" restores: STOPFLG becomes "0" and MATITEM takes the posted selectKey. Any
            // other type stops with STOPFLG "1" and keeps the fields bound from the form.
            if (mattpye == "R")
            {
                material.STOPFLG = "0";
                material.MATITEM = Request.Form["selectKey"];
            }
            else
            {
                material.STOPFLG = "1";
            }
            ServiceAgent sa = GetServiceAgent();
            try
            {
                //调用服务端方法
                sa.InvokeServiceFunction<int>(DictService.MaterialStopServer.ToString(), new object[] { material });
                // The int returned by the stop service is ignored. A restore returns to the list
                // with the stored query, while a stop runs parent-page script that reloads the
                // list, shows 停用成功！ and closes the app window.
                if (mattpye == "R")
                {
                    SetMessage("恢复成功！");
                }
                else
                {
                    return GetJsViewResult(string.Format(@"parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", "停用成功！"));
                }
                return MaterialList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
    }

}
