/*
 * Serves the cargo-type dictionary pages: a list view whose grid pulls JSON rows from GetList, an
 * edit dialog that loads and saves one record, deletion, Excel export, template download and Excel
 * import. Each data operation goes through a ServiceAgent call named by a DictService member, and
 * an exception carried in the returned DataResult is rethrown. Query conditions are shared across
 * requests through the select buffer: GetList stores them on a normal load, and the list actions
 * restore them when called with callBack true. Delete and a successful import use that callback,
 * so they return to the list with the earlier filter. Models and transfer beans are converted both
 * ways with CopyToModel.
 */
#region Using Namespace

using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Mvc;

using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Common.Extend;
using QMFrameWork.WebUI;
using QMFrameWork.Common.Util;
using TELVENEX.Common.Web.Models;
using QMFrameWork.Data;

#endregion Using Namespace

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 货位类型管理控制器类
    /// </summary>
    public class CargoTypeController : QController
    {
        /// <summary>
        /// 货位类型列表视图
        /// </summary>
        /// <param name="callBack">是否回调 是否从明细页返回</param>
        /// <returns>视图</returns>
        [HandleException]
        public ActionResult CargoTypeList(bool? callBack)
        {
            // A fresh model means default conditions; only a return from the detail page (callBack
            // true) refills it from the buffer.
            CargoTypeModel model = new CargoTypeModel();
            if (callBack == true)
            {
                TryGetSelectBuffer<CargoTypeModel>(ref model);//先查看Buffixer里是否有数据，如果有拿出来
            }
            model.rownumbers = false;//不显示序号
            // The grid requests its first page from GetList, which runs the query; this action
            // only renders the page shell.
            model.url = "/CargoType/GetList";  //进入页面第一次加载的数据
            return View("CargoTypeList", model);
        }

       /// <summary>
        /// 获取货位类型列表
        /// </summary>
        /// <param name="callBack">是否回调</param>
        /// <returns>货位类型列表信息</returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            #region 私有变量定义
              List<CargoTypeModel> returnList = new List<CargoTypeModel>();
               CargoTypeModel m = null;
               DataResult<DataPage> dr = null;
               DataPage dp = null;
               ServiceAgent sa = GetServiceAgent();
               CargoType saveBean = null;//CargoType传输Bean
            #endregion 私有变量定义
            try
            {
                // Query fields and the grid's paging values posted with the request are bound into
                // the model.
                m = GetModel<CargoTypeModel>(); //获取Model数据
                // On a callback the buffered conditions replace what was posted; otherwise the
                // posted ones are buffered, so a later callback after delete or import repeats
                // this query.
                if (callBack == true)
                {
                    TryGetSelectBuffer<CargoTypeModel>(ref m);
                }
                else
                {
                    SetSelectBuffer<CargoTypeModel>(m);
                }
                // Paging and sorting settings are taken from the model and sent alongside the
                // filter bean.
                dp = GetDataPage(m);//分页等数据
                saveBean = CopyToModel<CargoType, CargoTypeModel>(m);
                dr = sa.InvokeServiceFunction<DataResult<DataPage>>(DictService.CargoTypeGetList.ToString(), saveBean, dp);
                // A service-side exception comes back inside the result instead of being thrown,
                // so it is rethrown here and reaches HandleException.
                if (dr.Ex != null)
                {
                    throw dr.Ex;
                }
                DateGridResult<CargoType> dataGridResult = new DateGridResult<CargoType>();
                // Total is the full record count for the pager, not the number of rows on this
                // page.
                dataGridResult.Total = dr.Result.RecordCount;
                // The page's rows are turned into text and deserialized into CargoType objects
                // before being wrapped for the grid.
                dataGridResult.Rows = JsonConvertHelper.GetDeserialize<List<CargoType>>(dr.Result.Result.ToString());
                return Content(dataGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 货位类型编辑视图
        /// </summary>
        /// <returns>视图</returns>
        [HandleException]
        public ActionResult CargoTypeEdit()
        {
            CargoTypeModel m = new CargoTypeModel();
            string id = Request.Params["id"];
              CargoType a = new CargoType();
               DataResult<CargoType> dr = new DataResult<CargoType>();
              ServiceAgent sa = GetServiceAgent();//修改或添加数据
            try
            {
                // No id means an add, and the empty model is rendered; with an id, the stored
                // record is fetched and copied into the model for editing.
                if (!string.IsNullOrEmpty(id))
                {
                    a.CARGOTYPEID = id;
                    dr = sa.InvokeServiceFunction<DataResult<CargoType>>(DictService.CargoTypeDetail.ToString(), a);
                    if (dr.Ex != null)
                    {
                        throw dr.Ex;
                    }
                    m = CopyToModel<CargoTypeModel, CargoType>(dr.Result);
                }
                return View(m);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存货位类型
        /// </summary>
        /// <param name="saveModel">货位类型实体</param>
        /// <returns>结果</returns>
        [HttpPost]
        [HandleException]
        public ActionResult CargoTypeSave(CargoTypeModel saveModel)
        {
            CargoType m = null;//CargoType传输Bean
             ServiceAgent sa = GetServiceAgent();
            DataResult<int> dr = new DataResult<int>();
            try
            {
                m = CopyToModel<CargoType, CargoTypeModel>(saveModel);
                // An empty key means a new record and takes the insert call; any key means an
                // existing record and takes the modify call.
                if (string.IsNullOrEmpty(m.CARGOTYPEID)) //判断主键是否为空值
                {
                    dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.CargoTypeInsert.ToString(), m);
                }
                else
                {
                    dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.CargoTypeModify.ToString(), m);
                }
                if (dr.Ex != null)
                {
                    throw dr.Ex;
                }
                // A business failure (no exception, IsSuccess false) re-renders the edit form with
                // the posted values and the service's message, so the user can correct the input.
                if (!dr.IsSuccess)//操作失败
                {
                    SetMessage(dr.Msg);
                    return View("CargoTypeEdit", saveModel);
                }
                //操作成功，关闭dialog，显示操作消息
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", dr.Msg));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除货位类型信息
        /// </summary>
        /// <returns>结果</returns>
        [HttpPost]
        [HandleException]
        public ActionResult CargoTypeDelete()
        {
            // selectKey holds the keys of the rows chosen in the grid, sent as one string and
            // passed on unchanged as a single argument.
            string ids = Request.Form["selectKey"];
             DataResult<int> sr = null;
              ServiceAgent sa = GetServiceAgent();
            try
            {
                sr = sa.InvokeServiceFunction<DataResult<int>>(DictService.CargoTypeDelete.ToString(), new object[] { ids });
                if (sr.Ex != null)
                {
                    throw sr.Ex;
                }
                // An empty service message falls back to a fixed success text.
                if (string.IsNullOrEmpty(sr.Msg))
                {
                    SetMessage("删除成功");
                }
                else
                {
                    SetMessage(sr.Msg);
                }
                // Renders the list with callBack true, so the query conditions buffered by the
                // last GetList are restored.
                return CargoTypeList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        /// <returns>ActionResult</returns>
        [HttpPost]
        [HandleError]
        public ActionResult ExportExcel()
        {
            string selectKey = Request.Form["selectKey"];
              CargoTypeModel model = null;
               CargoType saveBean = null;
               DataTable resultData = null;
             ServiceAgent sa = GetServiceAgent();//修改或添加数据
            try
            {
                // The current query conditions are copied into the bean, and the selected keys go
                // into its key field, so the export call receives both.
                model = GetModel<CargoTypeModel>(); //查询条件外体
                saveBean = CopyToModel<CargoType, CargoTypeModel>(model);
                saveBean.CARGOTYPEID = selectKey;
                resultData = sa.InvokeServiceFunction<DataTable>(DictService.CargoTypeExportExcel.ToString(), saveBean);
                IEFileTool ieFile = new IEFileTool(); //输出EXCEL
                // The DataTable is written as an .xls download using the CargoType layout.
                return ieFile.GetExcelFileResult("CargoType", "货位类型信息.xls", resultData);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出模板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is a static file under Temp in the application base directory, sent
                // with a localized download name escaped by Url.Encode.
                string filepath = AppDomain.CurrentDomain.BaseDirectory + @"Temp/";//文件路径
                string filename = @"CargoType.xls";
                return File(filepath + filename, "application/vnd.ms-excel", Url.Encode("货位类型导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 集合转换为DataTable
        /// </summary>
        /// <typeparam name="T">元素类型</typeparam>
        /// <param name="collection">集合</param>
        /// <returns>DataTable</returns>
        public DataTable ToDataTable<T>(IEnumerable<T> collection)
        {
            // Columns follow T's properties in reflection order, and each element becomes one row
            // whose values are read in that same order, so value i lands in column i.
            PropertyInfo[] props = typeof(T).GetProperties();
            DataTable dt = new DataTable();
            // One column per public property, typed as the property; a Nullable property gets a
            // column of its underlying type, since DataColumn does not accept Nullable types.
            dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)).ToArray());
            if (collection.Count() > 0)
            {
                for (int i = 0; i < collection.Count(); i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in props)
                    {
                        object propertyValue = pi.GetValue(collection.ElementAt(i), null);
                        tempList.Add(propertyValue);
                    }
                    object[] array = tempList.ToArray();
                    // Passing true accepts the new row at once, leaving it Unchanged rather than
                    // Added.
                    dt.LoadDataRow(array, true);
                }
            }
            // An empty collection yields a table with columns but no rows.
            return dt;
        }

        /// <summary>
        /// 集合转换为DataTable（可空类型取基础类型）
        /// </summary>
        /// <typeparam name="T">元素类型</typeparam>
        /// <param name="varlist">集合</param>
        /// <returns>DataTable</returns>
        public DataTable ConvertToDataTable<T>(IEnumerable<T> varlist)
        {
            // A null sequence yields an empty table with no columns; so does an empty sequence,
            // because columns are built only when the first element is seen.
            DataTable dtReturn = new DataTable();
            PropertyInfo[] oProps = null;
            if (varlist == null)
            {
                return dtReturn;
            }
            foreach (T rec in varlist)
            {
                if (oProps == null)
                {
                    // Columns come from the first element's runtime type, not from T, so a
                    // subclass instance contributes its extra properties.
                    oProps = rec.GetType().GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;
                        // Nullable properties are unwrapped, e.g. int? becomes an int column,
                        // because DataColumn cannot be typed as Nullable.
                        if (colType.IsGenericType && colType.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }
                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }
                DataRow dr = dtReturn.NewRow();
                foreach (PropertyInfo pi in oProps)
                {
                    // Null values are stored as DBNull.Value, the DataTable's marker for a missing
                    // value.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue(rec, null);
                }
                dtReturn.Rows.Add(dr);
            }
            return dtReturn;
        }

        /// <summary>
        /// 导入Excel货位类型信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult ImportExcel()
        {
             DataTable resultData = null;
            DataTable errorDt = new DataTable();
             List<CargoType> lstCargoType = new List<CargoType>();
             DataResult<ImportMessage> dr = null;
            string filename = Request.Form["fileName"];
            ServiceAgent sa = GetServiceAgent();
            // The name comes from the form and must resolve inside the temp directory; a rejected
            // name fails before the try block, so the finally below deletes nothing for it.
            if (!IsInTempPath(filename))
            {
                throw new ArgumentException("fileName");
            }
            try
            {
                // The uploaded workbook is read into a table using the CargoType column layout.
                resultData = GetTableByExcel("CargoType", filename, resultData);
                //分组后求Grounp
             var grounpResult = from t in resultData.AsEnumerable()
                                    group t by new
                                    {
                                        // Rows are grouped by code and each group keeps its last
                                        // row's values, so a repeated code keeps the later row;
                                        // two rows with code A01 named X then Y import only Y.
                                        CARGOTYPECODE = t.Field<string>("CARGOTYPECODE"),
                                    }
                                        into m
                                        select new
                                        {
                                            CARGOTYPECODE = m.Key.CARGOTYPECODE,
                                            CARGOTYPENAME = m.Last().Field<string>("CARGOTYPENAME"),
                                            STOCKTYPE = m.Last().Field<string>("STOCKTYPE"),
                                            REMARK = m.Last().Field<string>("REMARK"),
                                            INFOERROR = m.Last().Field<string>("InfoError")
                                        };
                    //输出错误表格table
                    errorDt = resultData.Clone();
                    // The error table copies the imported table's schema but holds one row per
                    // code in group order; the service's row numbers refer to this table.
                    foreach (var item in grounpResult.ToList())
                    {
                        DataRow row = errorDt.NewRow();
                        row["CARGOTYPENAME"] = item.CARGOTYPENAME;
                        row["CARGOTYPECODE"] = item.CARGOTYPECODE;
                        row["STOCKTYPE"] = item.STOCKTYPE;
                        row["REMARK"] = item.REMARK;
                        row["InfoError"] = item.INFOERROR;
                        errorDt.Rows.Add(row);
                    }
                    // The deduplicated rows become CargoType objects and go to the import service
                    // in one call.
                    lstCargoType = BindHelper.ConvertToList<CargoType>(errorDt).ToList();
                    dr = sa.InvokeServiceFunction<DataResult<ImportMessage>>(DictService.CargoTypeImportExcel.ToString(), lstCargoType);
                    if (dr.Ex != null)
                    {
                        throw dr.Ex;
                    }
                    // Any failed row switches to the message page; each error's Key is a 1-based
                    // row number, so Key 1 marks errorDt.Rows[0], and its text goes into
                    // InfoError.
                    if (dr.Result.failureNum != 0)
                    {
                        foreach (RowError item in dr.Result.Errors)
                        {
                            errorDt.Rows[item.Key - 1]["InfoError"] = item.Value;
                        }
                        ImportMessageModel model = new ImportMessageModel();//生成显示消息model
                        model.InfoName = "CargoType";
                        model.ReturnUrl = "/CargoType/CargoTypeList?callBack=true";
                        model.Message = dr.Result;
                        model.ErrorDt = errorDt;
                        // The message page receives the annotated table and a return URL that
                        // reopens the list with its buffered conditions.
                        return new MessageOutputController().OutputImportMessage(model);
                    }
                    else
                    {
                        // On full success the message joins the resource text for MsgCode with the
                        // counts, e.g. 新增3条，更新2条 for three inserts and two updates.
                        SetMessage(GetResourceValueByCode(dr.MsgCode) + "，如下：<br/>" + "新增" + dr.Result.insertNum + "条，" + "更新" + dr.Result.updateNum + "条");
                        return CargoTypeList(true);
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The uploaded file is removed after every attempt that passed the name check,
                // whether the import succeeded, reported row errors or threw.
                System.IO.File.Delete(MvcApplication.TempPath + filename);
            }
        }

        /// <summary>
        /// 判断文件名是否位于临时目录内
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <returns>是否位于临时目录内</returns>
        private static bool IsInTempPath(string filename)
        {
            // A null or empty name is rejected outright.
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }
            // Appending a placeholder name and taking its directory gives the normalized full path
            // of the temp directory itself, whether or not TempPath ends with a separator.
            string baseDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(MvcApplication.TempPath + "_"));
            string fullPath = System.IO.Path.GetFullPath(MvcApplication.TempPath + filename);
            // The prefix ends in exactly one separator, so a sibling such as Temp2 beside Temp
            // does not match, and names resolving outside, such as ..\x.xls, fail the same test.
            string prefix = baseDir.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            // The comparison ignores case, and the full path must be longer than the prefix, so
            // the name has to point at something inside the directory, not the directory itself.
            return fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && fullPath.Length > prefix.Length;
        }
    }
}
