/*
 * Serves the list, edit, save, delete, export and import actions for records keyed by SENDPLACEID.
 * Each action binds or builds an HMatSendPlaceModel, copies it to or from the HMatSendPlace entity
 * with CopyToModel, and calls a DictService function through the ServiceAgent. GetList stores the
 * posted search criteria in the select buffer. Delete and import reload the list with
 * callBack=true, which restores those criteria. Export filters the service's table down to the
 * selected keys. Import accepts only a file under the temp path, collapses duplicate numbers,
 * sends the rows to the service and deletes the file afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.Data;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using TELVENEX.Common.Web.Models;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI.Attribute;
using System.Data;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;

namespace TELVENEX.MD.Web.Controllers
{
    public class HMatSendPlaceController : QController
    {
        /// <summary>
        /// 首页登入默认显示
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        ///编辑
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult HMatSendPlaceEdit()
        {

            //自制件发货地模型
            HMatSendPlaceModel hmatsendplaceModel = new HMatSendPlaceModel();
            //获取ID
            string selectKey = Request.Params["SENDPLACEID"];
            //自制件发货地实体
            HMatSendPlace HMatSendPlace = new HMatSendPlace();
            //获取服务句柄
            ServiceAgent serviceAgent = GetServiceAgent();

            // With no SENDPLACEID in the request, the empty model is rendered, which gives a blank
            // form for a new record.
            try
            {
                //判断ID是否为空
                if (!string.IsNullOrEmpty(selectKey))
                {
                    //实体ID赋值
                    HMatSendPlace.SENDPLACEID = selectKey;
                    //获取数据
                    HMatSendPlace = serviceAgent.InvokeServiceFunction<HMatSendPlace>(DictService.GetHMatSendPlace.ToString(), HMatSendPlace);
                    //将实体数据转换到模型
                    hmatsendplaceModel = CopyToModel<HMatSendPlaceModel, HMatSendPlace>(HMatSendPlace);
                }

                return View(hmatsendplaceModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 处理保存后台
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleTableSave(HMatSendPlaceModel saveModel)
        {
            //自制件发货地实体
            HMatSendPlace HMatSendPlace = null;
            //获取服务句柄
            ServiceAgent serviceAgent = GetServiceAgent();
            int result = 0;
            try
            {
                // An empty SENDPLACEID after copying means the form came from the new-record path,
                // so it is added; otherwise the existing record is updated.
                HMatSendPlace = CopyToModel<HMatSendPlace, HMatSendPlaceModel>(saveModel);
                //判断是修改还是新增
                if (string.IsNullOrEmpty(HMatSendPlace.SENDPLACEID))
                {
                    //数据新增
                    result = serviceAgent.InvokeServiceFunction<int>(DictService.AddHMatSendPlace.ToString(), HMatSendPlace);
                    // The service returns -1 for a duplicate number. The edit view is rendered
                    // again with the posted model, so the user's input stays in the form.
                    if (result == -1)
                    {
                        SetMessage("自制件发货地编号已存在！");//将错误显示到控件上
                        return View("HMatSendPlaceEdit", saveModel);
                    }

                }
                else
                {
                    //数据修改
                    result = serviceAgent.InvokeServiceFunction<int>(DictService.SetHMatSendPlace.ToString(), HMatSendPlace);
                    if (result == -1)
                    {
                        SetMessage("自制件发货地编号已存在！");//将错误显示到控件上
                        return View("HMatSendPlaceEdit", saveModel);
                    }
                }
                // On success the response is script run in the parent page: it reloads the list at
                // page 1, shows the save message and closes the dialog window.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));//保存成功后的处理  

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///后台删除方法
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableDelete()
        {
            //界面取得选中项的key值
            string selectKey = Request.Form["selectKey"];
            //获取服务句柄
            ServiceAgent serviceAgent = GetServiceAgent();
            DataResult<int> dr = null;
            try
            {
                // The posted selectKey string is passed to the service unchanged. An empty Msg in
                // the result counts as success, and any other Msg is shown to the user.
                dr = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.DelHMatSendPlace.ToString(), selectKey);
                if (string.IsNullOrEmpty(dr.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(dr.Msg);
                }
                // Passing true makes the list restore the search criteria that GetList buffered.
                return HMatSendPlaceList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult HMatSendPlaceList(bool? callBack)
        {
            HMatSendPlaceModel hmatsendplaceModel = new HMatSendPlaceModel();
            // A null or false callBack keeps the default model, so the list opens without the
            // saved filters.
            if (callBack != null && (bool)callBack)
            {
                TryGetSelectBuffer<HMatSendPlaceModel>(ref hmatsendplaceModel);
            }

            // The grid fetches its rows from GetList, and the row-number column is turned off.
            hmatsendplaceModel.rownumbers = false;//标题列不显示
            hmatsendplaceModel.url = "/HMatSendPlace/GetList";
            return View("HMatSendPlaceList", hmatsendplaceModel);
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<HMatSendPlaceModel> hmatsendplaceModelList = new List<HMatSendPlaceModel>();
            HMatSendPlaceModel hmatsendplaceModel = null;
            DataPage dataPage = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            HMatSendPlace HMatSendPlace = null;
            DataResult<DataPage> result = null;
            try
            {
                // A normal request saves the bound criteria to the select buffer. A callback
                // request instead replaces them with the buffered ones, so a reload after delete
                // or import keeps the user's filters.
                hmatsendplaceModel = GetModel<HMatSendPlaceModel>();
                if (callBack != null && (bool)callBack)
                {
                    //回调
                    TryGetSelectBuffer<HMatSendPlaceModel>(ref hmatsendplaceModel);
                }
                else
                {
                    SetSelectBuffer<HMatSendPlaceModel>(hmatsendplaceModel);
                }
                //获取页面容量及当前页数
                dataPage = GetDataPage(hmatsendplaceModel);
                // The entity copy of the criteria and the paging info together select one page of
                // matches.
                HMatSendPlace = CopyToModel<HMatSendPlace, HMatSendPlaceModel>(hmatsendplaceModel);
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetHMatSendPlaceByPage.ToString(), HMatSendPlace, dataPage);
                //声明返回结果集
                DateGridResult<HMatSendPlace> dgr = new DateGridResult<HMatSendPlace>();
                // RecordCount is the total across all pages, and Result.Result holds the page's
                // rows as a JSON string that is deserialized into entities.
                dgr.Total = result.Result.RecordCount;//总记录数
                dgr.Rows = JsonConvertHelper.GetDeserialize<List<HMatSendPlace>>(result.Result.Result.ToString());//数据集
                return Content(dgr.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 导出、导入Excel
        /// <summary>
        /// Exports every row matching the posted criteria, or only the selected rows when selectKey
        /// is non-empty.
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            HMatSendPlaceModel hmatsendplaceModel = null;
            HMatSendPlace HMatSendPlace = null;
            DataTable dt = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            string ckey = Request.Form["selectKey"];
            try
            {
                hmatsendplaceModel = GetModel<HMatSendPlaceModel>();
                HMatSendPlace = CopyToModel<HMatSendPlace, HMatSendPlaceModel>(hmatsendplaceModel);
                dt = serviceAgent.InvokeServiceFunction<DataTable>(DictService.ExpordHMatSendPlace.ToString(), HMatSendPlace);
                if (ckey != "")
                {
                    DataView dv = new DataView(dt);
                    string rowFilter = "";
                    // Keys are separated by ':'. Each key becomes a DataView equality test with
                    // single quotes doubled. For "a:b" the loop builds " SENDPLACEID='a' or
                    // SENDPLACEID='b' or", and removing the last two characters drops the trailing
                    // "or".
                    string[] keys = ckey.Split(":".ToCharArray());
                    foreach (var item in keys)
                    {
                        rowFilter = rowFilter + " SENDPLACEID='" + item.Replace("'", "''") + "' or";
                    }
                    if (rowFilter != "")
                    {
                        rowFilter = rowFilter.Remove(rowFilter.Length - 2, 2);
                    }
                    dv.RowFilter = rowFilter;
                    dt = dv.ToTable();
                }
                IEFileTool ie = new IEFileTool();
                // "HMatSendPlace" selects the export layout, and the second argument is the
                // download file name.
                return ie.GetExcelFileResult("HMatSendPlace", "自制件发货地信息.xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Imports an uploaded file that was previously saved under the temp path and named in the
        /// posted fileName field.
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string strPath = Request.Form["fileName"];
            ServiceAgent serviceAgent = GetServiceAgent();
            ImportMessage msgResult = new ImportMessage();
            DataResult<ImportMessage> dr = null;
            List<HMatSendPlace> ModelList = new List<HMatSendPlace>();
            DataTable dt = new System.Data.DataTable();

            // This check runs before the try, so a rejected path throws without reaching the
            // finally block that deletes the file.
            if (!IsInTempPath(strPath))
            {
                throw new ArgumentException("fileName");
            }

            try
            {
                IEFileTool ie = new IEFileTool();
                DataTable tempdt = null;
                tempdt = GetTableByExcel("HMatSendPlace", strPath, tempdt);
                // Rows are grouped by SENDPLACENO and the last row of each group wins. Two rows
                // numbered A01 with names X then Y yield one row named Y. Groups keep the order in
                // which each number first appears.
                var q = from t in tempdt.AsEnumerable()
                        group t by new { t1 = t.Field<string>("SENDPLACENO") } into m
                        select new
                        {
                            SENDPLACENO = m.Key.t1,
                            SENDPLACENAME = m.Last().Field<string>("SENDPLACENAME"),
                            REMARK = m.Last().Field<string>("REMARK"),
                            InfoError = m.Last().Field<string>("InfoError")
                        };
                //克隆要显示的列
                dt = tempdt.Clone();
                // The cloned table has the source columns but no rows, so it holds only the
                // deduplicated rows.
                foreach (var item in q.ToList())
                {
                    //对DataTable的首行赋值
                    DataRow myNewRow = dt.NewRow();
                    myNewRow["SENDPLACENO"] = item.SENDPLACENO;
                    myNewRow["SENDPLACENAME"] = item.SENDPLACENAME;
                    myNewRow["REMARK"] = item.REMARK;
                    myNewRow["InfoError"] = item.InfoError;
                    dt.Rows.Add(myNewRow);
                }
                //dt为插入的数据
                ModelList = BindHelper.ConvertToList<HMatSendPlace>(dt).ToList();
                dr = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.AddHMatSendPlaceList.ToString(), ModelList);
                // An exception reported by the service is rethrown, so it reaches HandleException
                // like any local failure.
                if (dr.Ex != null)
                {
                    throw dr.Ex;
                }
                else
                {
                    //操作失败
                    if (dr.Result.failureNum != 0)
                    {
                        // Error keys are 1-based row positions in dt, so key 3 writes its message
                        // into dt.Rows[2].
                        foreach (var item in dr.Result.Errors)
                        {
                            //将错误报表显示到界面
                            dt.Rows[item.Key - 1]["InfoError"] = item.Value;
                        }
                        //错误报表
                        ImportMessageModel messageModel = new ImportMessageModel();
                        // The report carries the import counts, the table with InfoError filled
                        // in, and a return link that reopens the list with the buffered filters.
                        messageModel.InfoName = "HMatSendPlace";//导出的excel的文件名
                        messageModel.ReturnUrl = "/HMatSendPlace/HMatSendPlaceList?callBack=true";//返回页面
                        messageModel.Message = dr.Result;
                        messageModel.ErrorDt = dt;
                        //处理成功后
                        MessageOutputController mc = new MessageOutputController();
                        return mc.OutputImportMessage(messageModel);
                    }
                    else
                    {
                        // With no failures, the message shows how many rows were inserted and how
                        // many were updated.
                        SetMessage(GetResourceValueByCode(dr.MsgCode) + "，如下：<br/>新增" + dr.Result.insertNum + "条，更新" + dr.Result.updateNum + "条");//提示信息
                        return HMatSendPlaceList(true);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after success, after failure and after a thrown exception, and builds the
                // path the same way IsInTempPath checked it.
                System.IO.File.Delete(MvcApplication.TempPath + strPath);
            }
        }

        /// <summary>
        /// Returns true only when TempPath plus fileName resolves to a path strictly inside the
        /// temp directory. Null or empty names return false.
        /// </summary>
        private static bool IsInTempPath(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            string tempPath = MvcApplication.TempPath ?? "";
            // A null or empty TempPath falls back to the current directory.
            string basePath = System.IO.Path.GetFullPath(tempPath.Length == 0 ? "." : tempPath);
            // A trailing separator keeps "C:\tmp" from matching a path such as "C:\tmp2\x.xls".
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())
                && !basePath.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
            {
                basePath += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(tempPath + fileName);
            // ".." segments are resolved before the comparison. With TempPath "C:\tmp\", the name
            // "..\a.xls" becomes "C:\a.xls" and is rejected. The length test rejects the temp
            // directory itself.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                && fullPath.Length > basePath.Length;
        }

        /// <summary>
        /// Serves the fixed Temp/HMatSendPlace.xls under the application's base directory, with a
        /// URL-encoded download name.
        /// </summary>
        [HttpPost]
        public ActionResult GetTemplate()
        {
            try
            {
                string url = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                string excelName = "HMatSendPlace.xls";
                return File(url + excelName, "application/vnd.ms-excel", Url.Encode("自制件发货地信息导入模板.xls"));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
