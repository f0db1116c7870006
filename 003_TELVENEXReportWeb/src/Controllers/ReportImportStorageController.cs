/*
 * Serves the kanban storage settlement query screen. ReportImportStorageList renders the grid
 * page, and the grid's data url points at GetList. ExportExcel returns the same query as an .xls
 * download. Both data actions bind the posted form to ReportImportStorageModel, copy it into
 * ReportImportStorageInfo and pass it to a ReportService function through the service agent.
 * GetList also stores or reloads the search conditions depending on callBack, so a page opened
 * with callBack true can refill its filters.
 */
#region 引用
using System;
using System.Collections.Generic;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Util;//引用Excel结算
using System.Data.OleDb; //引用Excel  

using QMFrameWork.Data;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using TELVENEX.Entity;

#endregion

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 看板入库结算查询
    /// </summary>
    public class ReportImportStorageController : QController
    {
        /// <summary>
        /// 初始化列表页面
        /// </summary>
        /// <param name="callBack"></param>
        [HandleException]
        public ActionResult ReportImportStorageList(Boolean? callBack)
        {
            // ImmediateSearch starts false, and the model is passed by ref to TryGetSelectBuffer
            // only when callBack is true, before the grid options are set.
            ReportImportStorageModel model = new ReportImportStorageModel();
            model.ImmediateSearch = false;
            if (callBack == true)
            {
                TryGetSelectBuffer(ref model);//先输出
            }


            model.rownumbers = true;
            model.checkbox = true;
            model.url = "/ReportImportStorage/GetList";
            return View("ReportImportStorageList", model);
        }
        /// <summary>
        /// 分页获取数据并转换成普通List
        /// </summary>
        /// <param name="callBack"></param>
        [HandleException]
        public ActionResult GetList(Boolean? callBack)
        {
            List<ReportImportStorageModel> list = new List<ReportImportStorageModel>();
            ReportImportStorageModel codition = null;
            DataPage dp = null;
            ReportImportStorageModel data = null;
            ReportImportStorageInfo info = null;
            try
            {
                data = GetModel<ReportImportStorageModel>();
                // With callBack true the bound conditions go by ref to TryGetSelectBuffer.
                // Otherwise they are saved with SetSelectBuffer, and a later callBack request
                // reads from that same buffer.
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref data);//先输出
                }
                else
                {
                    SetSelectBuffer(data);//先存储
                }
                //1.取出此次分布的页及行
                dp = GetDataPage(data);
                info = CopyToModel<ReportImportStorageInfo, ReportImportStorageModel>(data);

                //调用接口获取数据

                ServiceAgent agent = GetServiceAgent();

                DataResult<DataPage> res = agent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.GetReportImportStorageList.ToString(), info, dp);
                DataGridResult<ReportImportStorageInfo> result = new DataGridResult<ReportImportStorageInfo>();
                // RecordCount becomes Total. When Result is not null, its string form is
                // deserialized as a list of ReportImportStorageInfo to fill Rows; a null Result
                // leaves Rows unset.
                result.Total = res.Result.RecordCount;
                if (res.Result.Result != null)
                {
                    result.Rows = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<ReportImportStorageInfo>>(res.Result.Result.ToString());
                }

                //3.设置结果:
                return Content(result.GetJsonSource());
             
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Excel导出
        /// </summary>
        [HandleException, HttpPost]
        public ActionResult ExportExcel()
        {
            ReportImportStorageModel codition = null;
            ReportImportStorageInfo data = null;
            DataTable list = new DataTable();
            ServiceAgent agent = GetServiceAgent();

            // selectKey holds the chosen RUKUID values joined by colons. An empty string skips the
            // filter, so the whole query result is exported.
            String keys=Request.Form["selectKey"];

            try
            {
                //1.取出此次分布的页及行
                codition = GetModel<ReportImportStorageModel>();
                data = CopyToModel<ReportImportStorageInfo, ReportImportStorageModel>(codition);
                // No DataPage is passed here, so this service function receives only the
                // conditions.
                list = agent.InvokeServiceFunction<DataTable>(ReportService.GetReportImportStorageListToExcel.ToString(), data);

                //取选中行
                if (keys != "")
                {
                    if (list != null && list.Rows.Count > 0)
                    {
                        DataView dv = new DataView(list);
                        String rowfilter = "";
                        string[] selectKey = keys.Split(":".ToCharArray());
                        foreach (string key in selectKey)
                        {
                            // Each key becomes a quoted filter term with its single quotes
                            // doubled. For keys "A:B" the loop builds " RUKUID='A' or RUKUID='B'
                            // or". Trimming the last two characters leaves " RUKUID='A' or
                            // RUKUID='B' ". An empty segment, as in "A::B", adds RUKUID=''.
                            rowfilter += " RUKUID='" + key.Replace("'", "''") + "' or";

                        }
                        if (rowfilter != "")
                            rowfilter = rowfilter.Remove(rowfilter.Length - 2, 2);//去掉最后一个 or

                        dv.RowFilter = rowfilter;
                        // ToTable copies only the rows that pass the filter into a new table.
                        list = dv.ToTable();
                    }
                }

                IEFileTool ieTool = new IEFileTool();
                // The download name is the fixed title plus the server's current date as
                // yyyy-MM-dd, with an .xls extension.
                return ieTool.GetExcelFileResult("ReportImportStorage", "看板入库结算查询" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", list);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
