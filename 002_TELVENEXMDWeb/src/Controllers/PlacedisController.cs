/*
 * Serves the list, edit, delete, Excel export and import, template download and SAP sync actions
 * for Placedis records. Each action passes the work to the service agent by a function name of the
 * form "PlacedisManageBLL_…" and turns the result into a view, JSON, a script or a file. Data
 * moves between PlacedisModel and the Placedis entity through CopyToModel, with the OUT string
 * shown in the form as the OUTTEMP flag. GetList saves the current filter in the select buffer and
 * PlacedisList(true) reads it back, so delete, import and SAP sync return to the list with the
 * last search still applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.MD.Web.Models.Dict;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using System.Data;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Util;
using TELVENEX.Common.Web.Models;
using System.IO;
namespace TELVENEX.MD.Web.Controllers
{
    public class PlacedisController : QController
    {

        public ActionResult Index()
        {
            return View();
        }
        [HandleException]
        public ActionResult PlacedisEdit()
        {
            PlacedisModel model = new PlacedisModel();
            // An empty or missing PLACEDISID means a new record, so the blank model is shown
            // without calling the service.
            string id = Request.Params["PLACEDISID"];
            Placedis mSupplier = new Placedis();
            var mReault = new DataResult<Placedis>();
            TELVENEX.ServicesAgent.ServiceAgent mServiceAgent = GetServiceAgent();

            try
            {
                if (!string.IsNullOrEmpty(id))
                {
                    mSupplier.PLACEDISID = id;
                    mReault = mServiceAgent.InvokeServiceFunction<DataResult<Placedis>>("PlacedisManageBLL_Get", mSupplier);
                    model = CopyToModel<PlacedisModel, Placedis>(mReault.Result);
                    // Only the exact string "1" sets the flag; "0", null or any other value leaves
                    // the checkbox cleared.
                    if (mReault.Result.OUT == "1")
                        model.OUTTEMP = true;
                    else
                        model.OUTTEMP = false;
                }
                return View(model);
            }
            catch (Exception)
            {
                throw;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(PlacedisModel saveModel)
        {
            Placedis placedis = null;
            var mServiceAgent = GetServiceAgent();

            try
            {
                placedis = CopyToModel<Placedis, PlacedisModel>(saveModel);
                // Maps the checkbox back to the stored string, so OUT is always written as "1" or
                // "0" whatever it held before.
                if (saveModel.OUTTEMP)
                {
                    placedis.OUT = "1";
                }
                else
                {
                    placedis.OUT = "0";
                }
                // The primary key is hidden in the form, so an empty key decides insert and a
                // filled one decides update.
                if (string.IsNullOrEmpty(placedis.PLACEDISID))
                {
                    var result = mServiceAgent.InvokeServiceFunction<int>("PlacedisManageBLL_Insert", placedis);
                    // Per the messages, -1 means the number already exists and -2 means the SAP
                    // sync failed; the edit view is shown again with the posted model so the
                    // user's input is kept. Any other value is treated as success.
                    if (result == -1)
                    {
                        SetMessage("要货地编号已存在！");
                        return View("PlacedisEdit", saveModel);
                    }
                    else if (result == -2)
                    {
                        SetMessage("同步SAP失败！");
                        return View("PlacedisEdit", saveModel);
                    }
                }
                else
                {
                    var result = mServiceAgent.InvokeServiceFunction<int>("PlacedisManageBLL_Update", placedis);
                    if (result == -1)
                    {
                        SetMessage("要货地编号已存在！");
                        return View("PlacedisEdit", saveModel);
                    }
                    else if (result == -2)
                    {
                        SetMessage("同步SAP失败！");
                        return View("PlacedisEdit", saveModel);
                    }
                }
                // The script runs in the parent page: it reloads page 1 of the list, shows the
                // save message and closes the dialog window.
                string js = "parent.List(1);" + string.Format("parent.showTitle('{0}');", AppResource.SaveMessge) + "parent.closeAppWindow1();";


                return this.GetJsViewResult(js);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 根据选择的行删除要货地
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            var selectKey = Request.Form["selectKey"];
            var serviceAgent = GetServiceAgent();
            DataResult<int> mReault = null;
            try
            {
                mReault = serviceAgent.InvokeServiceFunction<DataResult<int>>("PlacedisManageBLL_Delete", selectKey);
                // An empty Msg from the service counts as success; otherwise the service's text is
                // shown as is.
                if (string.IsNullOrEmpty(mReault.Msg))
                    SetMessage("删除成功");
                else
                    SetMessage(mReault.Msg);

                return PlacedisList(true);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult PlacedisList(bool? callBack)
        {
            PlacedisModel model = new PlacedisModel();
            // Only true restores the buffered filter; null or false starts from an empty model.
            if (callBack == true)
                TryGetSelectBuffer<PlacedisModel>(out model);
            model.rownumbers = false;
            // The grid loads its rows from GetList.
            model.url = "/Placedis/GetList";
            return View("PlacedisList", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<PlacedisModel> mResultST = new List<PlacedisModel>();
            PlacedisModel dModel = null;
            DataPage dPage = null;

            var mServiceAgent = GetServiceAgent();
            Placedis placedis = null;
            try
            {
                dModel = GetModel<PlacedisModel>();
                // Any non-null value, true or false, restores the saved filter. A null callBack
                // stores this request's filter for later list reloads.
                if (callBack != null)
                {
                    TryGetSelectBuffer<PlacedisModel>(out dModel);
                }
                else
                {
                    SetSelectBuffer(dModel);
                }
                // The paging values are read from the filter model before it is copied to the
                // entity.
                dPage = GetDataPage(dModel);
                placedis = CopyToModel<Placedis, PlacedisModel>(dModel);
                dPage = mServiceAgent.InvokeServiceFunction<DataPage>("PlacedisManageBLL_GetList", placedis, dPage);
                var result = new DateGridResult<Placedis>();
                result.Total = dPage.RecordCount;
                // The page's Result holds the rows as a JSON string, and RecordCount gives the
                // grid's total.
                result.Rows = JsonConvertHelper.GetDeserialize<List<Placedis>>(dPage.Result.ToString());
                return Content(result.GetJsonSource());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            string id = Request.Form["selectKey"];
            PlacedisModel mo = null;
            Placedis placedis = null;
            var dt = new DataTable();
            var sa = GetServiceAgent();
            try
            {
                mo = this.GetModel<PlacedisModel>();
                placedis = CopyToModel<Placedis, PlacedisModel>(mo);
                // The posted selectKey replaces any PLACEDISID taken from the bound model, so the
                // export is narrowed to the chosen keys.
                placedis.PLACEDISID = id;
                dt = sa.InvokeServiceFunction<DataTable>("PlacedisManageBLL_GetExportData", placedis);
                IEFileTool IEFileTool = new IEFileTool();
                return IEFileTool.GetExcelFileResult("Placedis", "要货地信息.xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            var dts = new DataTable();
            var dt = new DataTable();

            IList<Placedis> ml = new List<Placedis>();
            DataResult<ImportMessage> result = null;
            string fileName = Request.Form["fileName"];
            // Resolved before the try, so a rejected name throws before the file is read and
            // before the finally block can delete anything.
            string filePath = GetTempFilePath(fileName);
            TELVENEX.ServicesAgent.ServiceAgent mServiceAgent = GetServiceAgent();

            try
            {
                dts = this.GetTableByExcel("Placedis", fileName);
                // Rows with the same PLACEDISNO, CORPCODE and WERKSNO are merged, and the other
                // fields come from the last of them. For example, two rows "A01, C1, W1" with
                // DESCRIBE_SITE "x" then "y" give one row with "y".
                var groupedRows = from t in dts.AsEnumerable()
                         group t by new { PLACEDISNO = t.Field<string>("PLACEDISNO"), CORPCODE = t.Field<string>("CORPCODE"), WERKSNO = t.Field<string>("WERKSNO") }
                             into m
                             select new
                             {
                                 PLACEDISNO = m.Key.PLACEDISNO,
                                 CORPCODE = m.Key.CORPCODE,
                                 WERKSNO = m.Key.WERKSNO,
                                 DESCRIBE_SITE = m.Last().Field<string>("DESCRIBE_SITE"),
                                 ORDER_COST = m.Last().Field<string>("ORDER_COST"),
                                 InfoError = m.Last().Field<string>("InfoError")
                             };
                // Clone copies only the columns, so the merged rows are added to an empty table
                // with the same schema.
                dt = dts.Clone();
                var resultRows = groupedRows.ToList();
                foreach (var it in resultRows)
                {
                    var dr = dt.NewRow();
                    dr["PLACEDISNO"] = it.PLACEDISNO;
                    dr["CORPCODE"] = it.CORPCODE;
                    dr["WERKSNO"] = it.WERKSNO;
                    dr["DESCRIBE_SITE"] =it.DESCRIBE_SITE;
                    dr["ORDER_COST"] = it.ORDER_COST;
                    dr["InfoError"] = it.InfoError;

                    dt.Rows.Add(dr);
                }

                ml = BindHelper.ConvertToList<Placedis>(dt).ToList();


                result = mServiceAgent.InvokeServiceFunction<DataResult<ImportMessage>>("PlacedisManageBLL_GetImportData", ml);
                // A failure inside the service comes back in Ex and is rethrown here rather than
                // read as a result.
                if (result.Ex != null) throw result.Ex;

                if(result.Result.failureNum!=0)
                {
                    // The error key is a 1-based position in the merged table sent to the service,
                    // so key 1 marks row 0.
                    foreach (RowError item in result.Result.Errors)
                    { dt.Rows[item.Key - 1]["InfoError"] = item.Value; }



                    ImportMessageModel model = new ImportMessageModel();

                    model.InfoName = "Placedis";
                    model.ReturnUrl = "/Placedis/PlacedisList?callBack=true";
                    model.Message = result.Result;
                    model.ErrorDt = dt;
                    // The merged table, with the error text filled in, is handed on for display.
                    return new MessageOutputController().OutputImportMessage(model);
                }
                else
                {
                    SetMessage(GetResourceValueByCode(result.MsgCode) + "，如下：<br/>新增" + result.Result.insertNum + "条，更新" + result.Result.updateNum + "条");
                    
                    return PlacedisList(true);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally {
                // Runs after success and after failure, so the uploaded file does not stay in the
                // temp folder.
                System.IO.File.Delete(filePath);
            }

        }

        /// <summary>
        /// Maps an uploaded file name to a full path that must lie inside the application temp
        /// folder and not be the import template kept there, or throws ArgumentException.
        /// </summary>
        private static string GetTempFilePath(string fileName)
        {
            // Appending "." and normalising gives the temp folder itself, but the result may lack
            // a trailing separator.
            string basePath = Path.GetFullPath(MvcApplication.TempPath + ".");
            // The separator stops a sibling folder from passing the prefix test, since
            // "C:\app\Temp2\a.xls" starts with "C:\app\Temp" but not with "C:\app\Temp\".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(MvcApplication.TempPath + fileName);
            // A name such as "..\web.config" resolves outside the folder and is rejected. The
            // template name is also refused, so the delete in ImportExcel cannot remove a file
            // named like the template.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(fullPath).Equals("Placedis.xls", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("fileName");
            return fullPath;
        }

        /// <summary>
        /// 下载excel模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetTemplate()
        {
            try
            {
                // The template path is built from the application base directory, not from the
                // temp path used for uploads.
                string AppPath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string FilePath = "Placedis.xls";
                // The Chinese download name is URL-encoded so it can be sent in the response
                // header.
                return File(AppPath + FilePath, "application/vnd.ms-excel", Url.Encode("要货地信息导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult SapSyn()
        {
            DataResult<int> dResult = null;
            TELVENEX.ServicesAgent.ServiceAgent serviceProxy = GetServiceAgent();
            try
            {
                dResult = serviceProxy.InvokeServiceFunction<DataResult<int>>("PlacedisManageBLL_SapSyn");
                // Both branches show the service message, so success and failure differ only in
                // its text.
                if (dResult.IsSuccess)
                {
                    SetMessage(dResult.Msg);
                }
                else
                {
                    SetMessage(dResult.Msg);
                }
                return PlacedisList(true);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
    }
}
