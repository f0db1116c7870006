/*
 * Serves the pages and data for linking a workstation to cargo-type rows (MatStorageBinStation):
 * an edit page, a save action, a paged grid list, and Excel export, import and template download.
 * Every data call goes through ServiceAgent.InvokeServiceFunction with a named BLL function
 * string. The controller then shapes each result into grid JSON, a view model, a DataTable, a file
 * or a JavaScript snippet. The list view's grid loads its rows from GetList. SingleTableSave reads
 * MatNoList as a JSON array of the same row type that the edit page serializes into it.
 */
namespace TELVENEX.MD.Web.Controllers
{
    #region 引入命名空间
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    using TELVENEX.Constant;
    using TELVENEX.Common.Web.Controllers;
    using TELVENEX.Common.Web.Models;
    using TELVENEX.Entity;
    using TELVENEX.MD.Entity.Dict;
    using TELVENEX.MD.Web.Models.Dict;
    using TELVENEX.ServicesAgent;

    using QMFrameWork.Common.Serialization;
    using QMFrameWork.Common.Util;
    using QMFrameWork.Data;
    using QMFrameWork.Data.Attributes;
    using QMFrameWork.InfoValidate;
    using QMFrameWork.Log;
    using QMFrameWork.WebUI.Attribute;
    using QMFrameWork.WebUI.DataSource;
    using QMFrameWork.WebUI.Util;
    #endregion
    /// <summary>
    /// 工位零件货位类型
    /// </summary>
    public class MatstorageBinstationController : QController
    {
        #region override way
        /// <summary>
        /// 默认页面
        /// </summary>
        /// <returns>默认页面</returns>
        public ActionResult Index()
        {
            // Returns the default view with no model attached.
            return View();
        }

        /// <summary>
        /// 工位零件货位类型关系编辑页面
        /// </summary>
        /// <returns>工位零件货位类型关系编辑页面</returns>
        [HandleException]
        public ActionResult MatstorageBinstationEdit()
        {
            #region 变量定义
            MatstorageBinstationModel matstorageBinstationModel = new MatstorageBinstationModel();
            ServiceAgent serviceAgent = this.GetServiceAgent();
            // WORKSTATID is read from the request parameters and used twice: as the MWID key for
            // the Get call and as the argument to GetDetail.
            string workstID = Request.Params["WORKSTATID"];
            WorkStation workstation = new WorkStation();
            DataTable dtWorkstation = new DataTable();
            #endregion
            try
            {
                #region 数据初始化
                int i = 0;
                workstation.MWID = workstID;
                // The local workstation object is replaced by the service result, and its
                // MaterialMatstorageBinstation collection supplies the grid rows built below.
                workstation = serviceAgent.InvokeServiceFunction<WorkStation>("MatstorageBinstationBLL_Get", workstation);
                DateGridResult<MatStorageBinStation> gridResult = new DateGridResult<MatStorageBinStation>();
                gridResult.Rows = new List<MatStorageBinStation>();
                // Seq numbering starts at 1, so three stored rows come out as Seq 1, 2 and 3 in
                // collection order.
                i = 1;
                foreach (MatStorageBinStation row in workstation.MaterialMatstorageBinstation)
                {
                    // Each row is copied into a new object that adds Seq and a DeleteAction
                    // JavaScript call for the grid; for CARGOTYPEID A1 the action text is
                    // deleteMatNo('A1').
                    gridResult.Rows.Add(new MatStorageBinStation()
                    {
                        Seq = i,
                        MSID = row.MSID,
                        MWID = row.MWID,
                        CARGOTYPEID = row.CARGOTYPEID,
                        CARGOTYPECODE = row.CARGOTYPECODE,
                        CARGOTYPELEVEL = row.CARGOTYPELEVEL,
                        LAYEROFHIGH = row.LAYEROFHIGH,
                        DeleteAction = "deleteMatNo('" + row.CARGOTYPEID + "')"
                    });
                    i++;
                }
                //将物料信息数据转换成集合对象
                matstorageBinstationModel.MatNoList = gridResult.GetJsonSource();
                dtWorkstation = serviceAgent.InvokeServiceFunction<DataTable>("MatstorageBinstationBLL_GetDetail", workstID);
                matstorageBinstationModel.MWID = workstation.MWID;
                // Header fields come from the first row of the detail table; when the service
                // returns null they are left unset on the model.
                if (dtWorkstation != null)
                {
                    matstorageBinstationModel.WORKSTATIONNO = dtWorkstation.Rows[0]["WORKSTATIONNO"].ToString();
                    matstorageBinstationModel.CORPCODE = dtWorkstation.Rows[0]["CORPCODE"].ToString();
                    matstorageBinstationModel.LINENO = dtWorkstation.Rows[0]["LINENO"].ToString();
                    matstorageBinstationModel.MATERIALNO = dtWorkstation.Rows[0]["MATERIALNO"].ToString();
                    matstorageBinstationModel.WERKSNO = dtWorkstation.Rows[0]["WERKSNO"].ToString();
                }
                #endregion
                return View(matstorageBinstationModel);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 保存派工单区域信息
        /// </summary>
        /// <param name="saveModel">转换客户端传递过来的派工单区域的实体对象</param>
        /// <returns>返回视图模型对象</returns>
        [ValidateInput(false)]
        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(MatstorageBinstationModel saveModel)
        {
            #region 变量定义
            WorkStation workstation = new WorkStation(); //派工单查询实体
            List<MatStorageBinStation> listMatstorageBinstation = new List<MatStorageBinStation>();
            MatStorageBinStation matstorageBinstation = new MatStorageBinStation();
            int count = 0;
            string msg = string.Empty;//服务端返回的消息
            ServiceAgent serviceAgent = GetServiceAgent();
            #endregion
            try
            {
                // CopyToModel maps the posted model onto a single entity carrying the
                // workstation-level fields, while MatNoList is deserialized separately into the
                // row list; the Insert function receives both.
                matstorageBinstation = this.CopyToModel<MatStorageBinStation, MatstorageBinstationModel>(saveModel);
                listMatstorageBinstation = JsonConvertHelper.GetDeserialize<List<MatStorageBinStation>>(saveModel.MatNoList);
                // The service returns a count: zero produces the failure text, and any other value
                // uses the resource save message.
                count = serviceAgent.InvokeServiceFunction<int>("MatstorageBinstationBLL_Insert", listMatstorageBinstation, matstorageBinstation);
                //返回成功
                if (count == 0)
                {
                    msg = "数据保存失败";
                }
                else
                {
                    msg = AppResource.SaveMessge;
                }
                // The response is script run in the popup. It reloads the parent list from page 1,
                // shows the message, and closes the popup window, in that order.
                return this.GetJsViewResult("parent.List(1);parent.showTitle('" + msg + "');parent.closeAppWindow1();");
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 工位零件货位类型列表
        /// </summary>
        /// <returns>工位零件货位类型列表</returns>
        [HandleException]
        public ActionResult MatstorageBinstationList()
        {
            #region 变量定义
            MatstorageBinstationModel searchModel = new MatstorageBinstationModel();
            #endregion
            //获取查询列表
            this.TryGetSelectBuffer(ref searchModel);
            // TryGetSelectBuffer fills searchModel by reference first, and then the grid settings
            // are fixed: no row numbers, with data loaded from the GetList URL.
            searchModel.rownumbers = false;
            searchModel.url = "/MatStorageBinStation/GetList";
            return this.View("MatstorageBinstationList", searchModel);
        }

        /// <summary>
        /// 查询工位零件货位类型列表
        /// </summary>
        /// <returns>工位零件货位类型列表</returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            #region 变量定义
            List<MatstorageBinstationModel> listmatSBSModel = new List<MatstorageBinstationModel>();
            MatstorageBinstationModel searchModel = null;
            DataPage dataPage = null;
            ServiceAgent serviceAgent = this.GetServiceAgent();
            MatStorageBinStation entityMatSBS = null;
            #endregion
            try
            {
                // GetModel binds the request values into the search model, and GetDataPage derives
                // the paging settings from it.
                searchModel = GetModel<MatstorageBinstationModel>();
                dataPage = GetDataPage(searchModel);
                entityMatSBS = CopyToModel<MatStorageBinStation, MatstorageBinstationModel>(searchModel);

                // The service returns the DataPage with RecordCount and Result filled in.
                // RecordCount becomes the grid total.
                dataPage = serviceAgent.InvokeServiceFunction<DataPage>("MatstorageBinstationBLL_GetList", entityMatSBS, dataPage);
                DateGridResult<MatStorageBinStation> gridResult = new DateGridResult<MatStorageBinStation>();
                gridResult.Total = dataPage.RecordCount;

                // Result is turned into a string and parsed back as JSON, so it must hold a JSON
                // array of MatStorageBinStation rows.
                gridResult.Rows = JsonConvertHelper.GetDeserialize<List<MatStorageBinStation>>(dataPage.Result.ToString());
                // The grid JSON is written as plain content rather than a JsonResult.
                return this.Content(gridResult.GetJsonSource());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <returns>导出Excel</returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            #region 变量定义
            //查询结果对象
            MatstorageBinstationModel searchModel = null;
            MatStorageBinStation entityMatSBS = null;
            DataTable dtMatSBS = new DataTable();
            ServiceAgent serviceAgent = GetServiceAgent();
            string selectKey = Request.Form["selectKey"];
            #endregion
            try
            {
                #region 根据查询条件查询工位物料
                // The export reuses the same model binding as the list, so the current search
                // criteria shape the exported rows.
                searchModel = GetModel<MatstorageBinstationModel>();
                entityMatSBS = CopyToModel<MatStorageBinStation, MatstorageBinstationModel>(searchModel);
                // selectKey from the posted form is placed in MSID alongside the bound criteria.
                // The returned table is then written by IEFileTool with the MatStorageBin layout
                // into the download 工位零件货位类型信息.xls.
                entityMatSBS.MSID = selectKey;
                //Excel导出前获取界面中需要导出的数据
                dtMatSBS = serviceAgent.InvokeServiceFunction<DataTable>("MatstorageBinstationBLL_GetExportData", entityMatSBS);
                #endregion

                //调用方法生成excel文件
                IEFileTool eFTool = new IEFileTool();
                //返回文件，提供客户端下载
                return eFTool.GetExcelFileResult("MatStorageBin", "工位零件货位类型信息.xls", dtMatSBS);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <returns>返回JSON数据</returns>
        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {

            #region 变量定义
            // fileName comes from the posted form. GetTableByExcel reads that file using the
            // MatStorageBin layout and returns the filled table.
            string fileName = Request.Form["fileName"];
            ServiceAgent serviceAgent = GetServiceAgent();
            ImportMessage importMsg = new ImportMessage();
            List<CheckResult> listCK = new List<CheckResult>();
            List<MatStorageBinStation> listMatstorageBinStation = new List<MatStorageBinStation>();
            DataResult<ImportMessage> dataResult = null;
            DataTable dt = new DataTable();
            #endregion

            try
            {
                //调用方法获取Excel文档信息
                IEFileTool eFTool = new IEFileTool();
                DataTable table1 = null;
                //获取Excel文件内容放入Table1中
                table1 = this.GetTableByExcel("MatStorageBin", fileName, table1);
                //去除重复行
                var grp = from t in table1.AsEnumerable()
                          group t by new
                          {
                              // Rows that share all six key columns collapse into one, which keeps
                              // the last row's CARGOTYPELEVEL, LAYEROFHIGH and InfoError. For
                              // example, two matching rows with levels 1 and then 2 yield a single
                              // row with level 2.
                              t1 = t.Field<string>("WORKSTATIONNO"),
                              t2 = t.Field<string>("CORPCODE"),
                              t3 = t.Field<string>("MATERIALNO"),
                              t4 = t.Field<string>("WERKSNO"),
                              t5 = t.Field<string>("CARGOTYPECODE"),
                              t6 = t.Field<string>("LINENO")
                          } into m
                          select new
                          {                             
                              WORKSTATIONNO = m.Key.t1,
                              CORPCODE = m.Key.t2,
                              MATERIALNO = m.Key.t3,
                              WERKSNO = m.Key.t4,
                              CARGOTYPECODE = m.Key.t5,
                              LINENO = m.Key.t6,
                              CARGOTYPELEVEL = m.Last().Field<string>("CARGOTYPELEVEL"),                              
                              LAYEROFHIGH = m.Last().Field<string>("LAYEROFHIGH"),
                              InfoError = m.Last().Field<string>("InfoError")
                          };

                //构建DataTable结构              
                dt = table1.Clone();
                // dt has table1's schema but no rows. LINQ grouping keeps the order in which each
                // key first appears, so dt's rows follow that order.
                var grpList = grp.ToList();
                foreach (var item in grpList)
                {
                    // Copying each group back into a DataRow gives a deduplicated table with the
                    // column names that ConvertToList binds from. The same table later holds any
                    // error text.
                    DataRow newRow = dt.NewRow();
                    newRow["WORKSTATIONNO"] = item.WORKSTATIONNO;
                    newRow["CORPCODE"] = item.CORPCODE;
                    newRow["MATERIALNO"] = item.MATERIALNO;
                    newRow["WERKSNO"] = item.WERKSNO;
                    newRow["CARGOTYPECODE"] = item.CARGOTYPECODE;
                    newRow["LINENO"] = item.LINENO;
                    newRow["CARGOTYPELEVEL"] = item.CARGOTYPELEVEL;                    
                    newRow["LAYEROFHIGH"] = item.LAYEROFHIGH;
                    newRow["InfoError"] = item.InfoError;
                    dt.Rows.Add(newRow);
                }
                //将excel文件转换成实体
                listMatstorageBinStation = BindHelper.ConvertToList<MatStorageBinStation>(dt).ToList();
                //调用方法执行导入操作
                dataResult = serviceAgent.InvokeServiceFunction<DataResult<ImportMessage>>("MatstorageBinstationBLL_GetImportData", listMatstorageBinStation);
                //当出现异常时抛出
                if (dataResult.Ex != null)
                {
                    // Any exception carried inside the service result is rethrown here, before the
                    // counts are examined.
                    throw dataResult.Ex;
                }
                //当导入失败数大于0时,提示出错数据
                if (dataResult.Result.failureNum > 0)
                {
                    foreach (RowError rowRrror in dataResult.Result.Errors)
                    {
                        // Error keys are 1-based positions, so Key 3 writes to dt.Rows[2]. This
                        // matches only because the entity list was built from dt in the same row
                        // order.
                        dt.Rows[rowRrror.Key - 1]["InfoError"] = rowRrror.Value;
                    }

                    //打包信息状态信息Model
                    ImportMessageModel iMModel = new ImportMessageModel();
                    // The error page receives the layout key, a return URL back to the list with
                    // callBack=true, the import counts, and the annotated table.
                    iMModel.InfoName = "MatStorageBin";
                    iMModel.ReturnUrl = "/MatstorageBinstation/MatstorageBinstationList?callBack=true";
                    iMModel.Message = dataResult.Result;
                    iMModel.ErrorDt = dt;

                    //调用方法输出错误信息
                    MessageOutputController mOut = new MessageOutputController();
                    // A separately created MessageOutputController renders the import error output
                    // from this model.
                    return mOut.OutputImportMessage(iMModel);

                }
                else
                {
                    //提示导入成功信息
                    SetMessage(GetResourceValueByCode(dataResult.MsgCode) + "，如下：<br/>" +
                        "新增" + dataResult.Result.insertNum + "条，" +
                        "更新" + dataResult.Result.updateNum + "条");
                    // On success, a message with the insert and update counts is stored first. The
                    // list action is then called directly, so the response is the list view built
                    // from the search buffer.
                    return this.MatstorageBinstationList();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 列表中下载导入模板
        /// </summary>
        /// <returns>返回文件流</returns>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            //下载建议：将模板放置在Temp文件夹下，规定使用统一文件名，在此处该变了。
            try
            {
                //拼接下载模板的文件路径
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "Temp/";
                // The template is a fixed file under the Temp folder of the application base
                // directory.
                string fileName = "MatStorageBin.xls";
                // The Chinese download name is passed through Url.Encode before it becomes the
                // file name sent to the client.
                return this.File(filePath + fileName, "application/vnd.ms-excel", Url.Encode("工位零件货位类型关系导入模板.xls"));

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
