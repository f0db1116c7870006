/*
 * An MVC controller for material (part) records that serves the edit form, add/update save,
 * delete, a paged grid, Excel export and import, template download, and stop/reuse. Every data
 * operation goes through a ServiceAgent call named by a DictService member, and results come back
 * as DataResult objects whose Ex is rethrown. A material's categories travel as a comma-separated
 * id string, which FillRoles turns into a checked list of every category. GetList passes the
 * submitted filter model to SetSelectBuffer unless callBack is true. Actions that finish with
 * MaterialForPADList(true) read that buffered filter back with TryGetSelectBuffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Data;

using QMFrameWork.WebUI;
using TELVENEX.MD.Web.Models;
using TELVENEX.MD.Entity;
using TELVENEX.ServicesAgent;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Entity;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.MD.BLL;
using QMFrameWork.Log;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Log;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Common.Util;
using QMFrameWork.Common.DataExtend;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
namespace TELVENEX.MD.Web.Controllers
{
    public partial class MaterialForPADController : QController
    {
        #region 显示页面
        /// <summary>
        /// Renders the default view with no model; the grid itself is served by MaterialForPADList
        /// and GetList.
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }
        #endregion

        #region 编辑物料信息
        /// <summary>
        /// 编辑物料基础信息
        /// </summary>
        /// <returns></returns>
          [HandleException]
        public ActionResult MaterialForPADEdit()
        {
            MaterialModel model = new MaterialModel();
            // Read from Request.Params, so it may come from the query string or the form; an empty
            // value means a new material is being created.
            string materialId = Request.Params["MATERIALID"];
            Material material = new Material();
            List<MaterialSort> matSortList = new List<MaterialSort>();

            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                if (!string.IsNullOrEmpty(materialId))
                {
                    #region 绑定物料信息

                    material.MATERIALID = materialId;

                    // The service's result replaces the local object, and its MATSORTID is a
                    // comma-separated list of category ids that is looked up one id at a time. For
                    // example, "A,B" makes two MaterialSortGetSingle calls and adds two entries.
                    material = serviceAgent.InvokeServiceFunction<Material>(DictService.MaterialGetSingle.ToString(), material);
                    var matSortArr = material.MATSORTID.Split(",".ToCharArray());
                    foreach (var item in matSortArr)
                    {
                        MaterialSort sort = serviceAgent.InvokeServiceFunction<MaterialSort>(DictService.MaterialSortGetSingle.ToString(), new MaterialSort() { MATSORTID = item });
                        matSortList.Add(sort);
                    }
                    model = CopyToModel<MaterialModel, Material>(material);
                    #endregion

                }
                else
                {
                    // A new material starts with MATERIALLEVEL 9 and, since matSortList is empty,
                    // with no category preselected.
                    model.MATERIALLEVEL = 9;
                }
                // Runs for both new and existing materials, so the category list is always present
                // on the edit view.
                FillRoles(model, matSortList);
                return View(model);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        
 
        /// <summary>
        /// Loads the full category list and adds one SelectListItem per category to
        /// model.SelectedMATSORT, appending to any list already on the model. An item is checked
        /// when its id appears in matsort.
        /// </summary>
        private void FillRoles(MaterialModel model, List<MaterialSort> matsort)
        {
            MaterialSort sort = new MaterialSort();

            ServiceAgent serviceAgent = null;
            try
            {
                serviceAgent = GetServiceAgent();
                #region 绑定是否关键件
                // All part categories; those in matsort are preselected.
                List<MaterialSort> matSortList = serviceAgent.InvokeServiceFunction<List<MaterialSort>>(DictService.MaterialSortQueryService.ToString());


                if (model.SelectedMATSORT == null)
                    model.SelectedMATSORT = new List<SelectListItem>();
                foreach (var item in matSortList)
                {
                    SelectListItem listItem = new SelectListItem();
                    listItem.Value = item.MATSORTID;
                    listItem.Text = item.SORTNAME;
                    // Matching is by MATSORTID only. For example, if the full list is A, B, C and
                    // matsort holds just B, only B is checked.
                    listItem.Selected = matsort.Exists(p => p.MATSORTID == item.MATSORTID);
                    model.SelectedMATSORT.Add(listItem);
                }
                #endregion

            }
            catch (Exception e)
            {

                throw e;
            }


        }

        /// <summary>
        /// 物料编辑
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(MaterialModel saveModel)
        {
            Material material = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            // The Relation form field carries the selected category ids as one comma-separated
            // string.
            string relations = Request.Form["Relation"];
            string[] matSortArr = null;
            Material mtObj = new Material();
            List<MaterialSort> matSortList = new List<MaterialSort>();

            
            DataResult<int> result = new DataResult<int>();
            bool isSelfFlg = false;//是否有自制件
            try
            {
                material = CopyToModel<Material, MaterialModel>(saveModel);


                mtObj = serviceAgent.InvokeServiceFunction<Material>(DictService.MaterialGetSingle.ToString(), material);//这个是为了点击修改时判断是不是自制件的时候使用

                #region 插入物料分类
                // When no categories were posted, MATERIALSORT keeps whatever CopyToModel copied
                // from the posted model.
                if (!string.IsNullOrEmpty(relations))
                {
                    matSortArr = relations.Split(",".ToCharArray());
                    foreach (var item in matSortArr)
                    {
                        MaterialSort sort = new MaterialSort();
                        sort.MATSORTID = item;
                        sort = serviceAgent.InvokeServiceFunction<MaterialSort>(DictService.MaterialSortGetSingle.ToString(), sort);
                        matSortList.Add(sort);
                        // A single selected category whose MATSORTNO is "03" is enough to make the
                        // material name required below.
                        if (sort.MATSORTNO == "03")
                        {
                            isSelfFlg = true;
                        }
                    }
                    material.MATERIALSORT = matSortList;
                }
                #endregion
                if (isSelfFlg)
                {
                    if (string.IsNullOrEmpty(material.MATERIALNAME))
                    {
                        SetMessage("自制件零件名称必填");
                        // The form is rebuilt from matSortList so the redisplayed page keeps the
                        // user's category selections.
                        FillRoles(saveModel, matSortList);
                        return View("MaterialForPADEdit", saveModel);
                    }
                }
                // An empty MATERIALID chooses MaterialAdd; any other value chooses MaterialUpdate.
                if (string.IsNullOrEmpty(material.MATERIALID))
                {
                    result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.MaterialAdd.ToString(), material);
                }
                else
                {
                    result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.MaterialUpdate.ToString(), material);
                }
                // Service exceptions come back inside result.Ex and are rethrown. A failure
                // without an exception is instead shown as a message on the redisplayed form.
                if (result.Ex != null)
                    throw result.Ex;


                if (!result.IsSuccess)
                {
                    SetMessage(result.Msg);
                    FillRoles(saveModel, matSortList);
                    return View("MaterialForPADEdit", saveModel);
                }
                // On success the edit window runs script in its parent: it reloads page 1 of the
                // list, shows the save message and closes the dialog.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception e)
            {
                throw e;
    
            }
        }
        #endregion

        #region 删除物料信息
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            // selectKey holds the keys of the selected rows as one string. It is wrapped in an
            // object[] so the service receives it as a single argument.
            string datakeys = Request.Form["selectKey"];
            ServiceAgent serviceAgent = GetServiceAgent();
            DataResult<int> result = null;
            try
            {
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.MaterialDelete.ToString(), new object[] { datakeys });
                if (result.Ex != null) throw result.Ex;
                // An empty Msg from the service is treated as a plain success.
                if (string.IsNullOrEmpty(result.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(result.Msg);
                }
                // Passing true makes the list page restore the filter saved by the last GetList
                // call.
                return MaterialForPADList(true);
                                
            }
            catch (Exception e)
            {
                throw e;

            }
        }
        #endregion




        #region 物料查询

        [HandleException]
        public ActionResult MaterialForPADList(bool? callBack)
        {
            MaterialModel model = new MaterialModel();
            // The saved search filter is restored when callBack is true (the actions that end by
            // returning this list pass true).
            if (callBack ?? false)
                TryGetSelectBuffer(out model);
            model.rownumbers = false;
            // The grid view fetches its rows from GetList through this url.
            model.url = "/MaterialForPAD/GetList";
            return View("MaterialForPADList", model);
        }

        /// <summary>
        /// 获取物料列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<MaterialModel> list = new List<MaterialModel>();
            MaterialModel model = null;
            DataPage page = null;


            ServiceAgent serviceAgent = GetServiceAgent();

            Material query = null;
            DataResult<DataPage> result = null;
            try
            {
                model = GetModel<MaterialModel>();
                // With callBack true the posted filter is discarded in favour of the buffered one;
                // otherwise the posted filter becomes the new buffered filter.
                if (callBack ?? false)
                {
                    TryGetSelectBuffer(out model);
                }
                else
                {
                    SetSelectBuffer(model);
                }
                
                // An unchecked checkbox posts nothing, so any value other than "1", including
                // null, becomes "0". The query therefore always carries either "1" or "0".
                if (model.STOPFLG == "1")//判断复选框是否选中
                {
                    model.STOPFLG = "1";
                }
                else
                {
                    model.STOPFLG = "0";//如果没选中 为0 ，
                }
                // Paging values are taken from the same model that holds the filter.
                page = GetDataPage(model);

                query = CopyToModel<Material, MaterialModel>(model);
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.MaterialQuery.ToString(), query, page);

                if (result.Ex != null)
                    throw result.Ex;

                DateGridResult<Material> dgResult = new DateGridResult<Material>();
                dgResult.Total = result.Result.RecordCount;
                
                // The page's Result is JSON text that is deserialized into Material rows, while
                // Total comes from RecordCount.
                dgResult.Rows =JsonConvertHelper.GetDeserialize<List<Material>>(result.Result.Result.ToString());

                return Content(dgResult.GetJsonSource());
            }
            catch (Exception e)
            {
                throw e;
             
            }

        }
        #endregion

        #region 导出物料信息
        /// <summary>
        /// 导出物料信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            MaterialModel model = null;
            Material query = null;
            DataTable dt = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            // The selected keys from the form are put into the query's MATERIALID together with
            // the filter fields taken from the request.
            string materialNO = Request.Form["selectKey"];

           

            try
            {
                model = GetModel<MaterialModel>();

                query = CopyToModel<Material, MaterialModel>(model);

                query.MATERIALID = materialNO;

                dt = serviceAgent.InvokeServiceFunction<DataTable>(DictService.MaterialExportExcel.ToString(), query);

                IEFileTool iFileTool = new IEFileTool();
                // "Material" selects the column layout used for the sheet, and the second argument
                // is the download file name.
                return iFileTool.GetExcelFileResult("Material", "零件信息.xls", dt);
            }

            catch (Exception e)
            {
                throw e;
             
            }

        }
        #endregion
        #region 导入物料信息
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
            DataTable sourceTable = null;
            DataTable errSourceTable = new DataTable();
            List<Material> materialList = new List<Material>();
            DataResult<ImportMessage> result = null;

            string fileName = Request.Form["fileName"];
            // The name is checked before any file is touched. Both the read and the delete in
            // finally use TempPath + fileName, and because this check sits outside the try, a
            // rejected name never reaches the delete.
            if (!IsInTempFolder(fileName))
            {
                throw new ArgumentException("fileName");
            }
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {

                sourceTable = GetTableByExcel("Material", fileName, sourceTable);
                
                // Rows are merged per MATERIALNO + WERKSNO pair. Category names are joined without
                // duplicates, and every other column comes from the group's last row. For example,
                // (M1, P1, CatA, name1) and (M1, P1, CatB, name2) become one row (M1, P1,
                // "CatA,CatB", name2).
                var query = from t in sourceTable.AsEnumerable()
                            group t by new { t1 = t.Field<string>("MATERIALNO"), t2 = t.Field<string>("WERKSNO") } into m
                            select new
                            {
                                t1 = m.Key.t1,
                                t2 = m.Key.t2,
                                t3= string.Join(",", m.Select(x => x.Field<string>("SORTNAME")).Distinct().ToArray()),
                                t4=m.Last().Field<string>("MATERIALNAME"),
                                t5=m.Last().Field<string>("MATERIALLEVEL"),
                                t6=m.Last().Field<string>("STOPFLG"),
                                t7 = m.Last().Field<string>("STOPREASON"),
                                t8 = m.Last().Field<string>("InfoError")
                            };
                // Clone copies only the schema, so the merged table has the sheet's columns and
                // starts with no rows.
                errSourceTable = sourceTable.Clone();
                foreach (var item in query.ToList())
                {
                    var newRow = errSourceTable.NewRow();
                    newRow["MATERIALNO"] = item.t1;
                    newRow["WERKSNO"] = item.t2;
                    newRow["SORTNAME"] = item.t3;
                    newRow["MATERIALNAME"] = item.t4;
                    newRow["MATERIALLEVEL"] = item.t5;
                    newRow["STOPFLG"] = item.t6;
                    newRow["STOPREASON"] = item.t7;
                    newRow["InfoError"] = item.t8;
                    errSourceTable.Rows.Add(newRow);
                }
                // The merged rows, not the raw sheet rows, are converted and sent to
                // MaterialAddImport.
                materialList = BindHelper.ConvertToList<Material>(errSourceTable).ToList();
                result = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.MaterialAddImport.ToString(), materialList);


                if (result.Ex != null)
                {
                    throw result.Ex;
                }
                if (result.Result.failureNum != 0)
                {
                    foreach (var item in result.Result.Errors)
                    {
                        // Error keys are used as 1-based positions in the merged table, so key 1
                        // writes its message into row 0.
                        errSourceTable.Rows[item.Key - 1]["InfoError"] = item.Value;
                    }
                    ImportMessageModel importModel = new ImportMessageModel();
                    importModel.InfoName = "Material";
                    importModel.Message = result.Result;
                    importModel.ErrorDt = errSourceTable;
                    // The failed rows are shown on the import-message page.
                    return new MessageOutputController().OutputImportMessage(importModel);
                }
                else
                {
                    // When nothing failed, the message reports the counts of inserted and updated
                    // materials, and the list is shown with its saved filter.
                    SetMessage(result.Msg + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                    return MaterialForPADList(true);
                }

            }
            catch (Exception e)
            {
                throw e;
                
            }
            finally
            {
                // Runs on success, on failure and on exceptions, so the uploaded temp file is
                // removed in every case after validation.
                System.IO.File.Delete(MvcApplication.TempPath + fileName);
            }

        }

        /// <summary>
        /// Resolves TempPath + fileName to a full path and accepts it only if it starts with the
        /// temp directory plus one separator, ignoring case. For example, with TempPath "C:\tmp\",
        /// "a.xls" gives "C:\tmp\a.xls" and passes, while "..\a.xls" gives "C:\a.xls" and fails. An
        /// empty or null name is always rejected.
        /// </summary>
        private static bool IsInTempFolder(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return false;
            string tempPath = MvcApplication.TempPath ?? string.Empty;
            // With no TempPath configured, the current directory is used as the base, which is the
            // same directory a relative fileName resolves against.
            string basePath = string.IsNullOrEmpty(tempPath) ? Environment.CurrentDirectory : System.IO.Path.GetFullPath(tempPath);
            // Trailing separators are trimmed and exactly one is added back, so a sibling such as
            // "C:\tmp2" cannot match the base "C:\tmp".
            basePath = basePath.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(tempPath + fileName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 模板下载
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is served from App_Data/Excel/Material.xls under the application
                // base directory, with a URL-encoded download name.
                string dirPath = AppDomain.CurrentDomain.BaseDirectory + "App_Data/Excel/";
                string fileName = "Material.xls";
                return File(dirPath + fileName, "application/vnd.ms-excel", Url.Encode("零件信息导入模板.xls"));
            }
            catch (Exception e)
            {
                throw e;
                
            }
        }
        #endregion
        #region 停用操作
        
        /// <summary>
        /// 停用原因
        /// </summary>
        /// <returns></returns>
         [HandleException]
        public ActionResult StopReason()
        {
            MaterialModel model = new MaterialModel();
            string type = Request.Params["type"];
            // The type from the request is carried on MATITEM for the stop-reason view.
            model.MATITEM= type;
            return View(model);
        }

        /// <summary>
        /// 停用保存
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
         [HandleException]
         public ActionResult Stop(MaterialModel saveModel)
         {
            
             Material mater = null;
             string type = Request.Params["type"];
             mater = CopyToModel<Material, MaterialModel>(saveModel);
             // Type "R" clears STOPFLG and stores the posted selectKey in MATITEM. Any other type,
             // including a missing one, sets STOPFLG to "1".
             if (type == "R")// 复用
             {
                 mater.STOPFLG = "0";
                 mater.MATITEM= Request.Form["selectKey"];//这个是复用的时候 直接改变  把界面上的值放入数据库里面
             }
             else
             {
                 mater.STOPFLG = "1";
             }
             ServiceAgent serviceAgent = GetServiceAgent();
           
                 // The same service call handles both stopping and reuse, and its int result is
                 // not used.
                 serviceAgent.InvokeServiceFunction<int>(DictService.MaterialReuseStop.ToString(), mater);
                 if (type == "R")
                 {
                     SetMessage("恢复成功！");
                 }
                 else
                 {
                     // A stop closes the dialog through parent-page script. A reuse falls through
                     // to the list view with the saved filter and a success message.
                     return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", "停用成功！"));
                 }
             return MaterialForPADList(true);
            
             
         } 
        #endregion
    }
}
