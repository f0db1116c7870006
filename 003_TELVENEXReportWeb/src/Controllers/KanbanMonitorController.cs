/*
 * Serves the kanban status monitor page. KanbanMonitorList prepares the grid settings, and the
 * grid calls GetList. GetList keeps the search in the select buffer, queries the
 * KanbanMonitorQueryBLL_GetList service with paging, and returns grid JSON. ExportExcel sends the
 * posted search to KanbanMonitorQueryBLL_GetExportData and returns the table as an .xls file.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;

using QMFrameWork.Common.Exceptions;
using QMFrameWork.Log;
using QMFrameWork.Data;
using QMFrameWork.Data.Conditions;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web;
using TELVENEX.Report.Web.Common;
using TELVENEX.Report.Entity.Report;
using TELVENEX.Report.Web.Models.Report;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 看板状态监控controller
    /// </summary>
    public class KanbanMonitorController : QController
    {
        /// <summary>
        /// 画面Load
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanMonitorList(bool? callBack)
        {
            KanbanMonitorModel dgModel = new KanbanMonitorModel();
            // Saved search values are restored only on a callback with callBack set to true.
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer<KanbanMonitorModel>(ref dgModel);
            }
            // The grid does not query on first load, so no data is fetched until the user
            // searches.
            dgModel.ImmediateSearch = false;
            dgModel.rownumbers = false;
            dgModel.checkbox = false;
            dgModel.url = "/KanbanMonitor/GetList";
            return View("KanbanMonitorList", dgModel);
        }

        /// <summary>
        /// 获取结果集
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            DataPage page = null;
            KanbanMonitorModel searchModel = new KanbanMonitorModel();
            KanbanMonitorCondi condition = null;
            try
            {
                searchModel = GetModel<KanbanMonitorModel>();
                // A true callBack reloads the saved search, for example when returning to the
                // page. Any other request saves its own values as the new buffer.
                if (callBack.GetValueOrDefault() && callBack != null)
                {
                    TryGetSelectBuffer<KanbanMonitorModel>(ref searchModel);
                }
                else
                {
                    SetSelectBuffer<KanbanMonitorModel>(searchModel);
                }
                page = GetDataPage(searchModel);
                condition = CopyToModel<KanbanMonitorCondi, KanbanMonitorModel>(searchModel);
                //实例化服务代理取得指定的服务
                //调用Service查询
                ServiceAgent serviceAgent = GetServiceAgent();
                // The service is named by a literal string, so it must match the registered
                // service name exactly.
                DataResult<DataPage> dr = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>("KanbanMonitorQueryBLL_GetList", condition, page);
                if (dr.Ex != null) throw dr.Ex;
                DataGridResult<KanbanMonitorResult> dataResult = new DataGridResult<KanbanMonitorResult>();
                dataResult.Total = dr.Result.RecordCount;
                // With a null result, Rows stays unset and only Total is returned.
                if (dr.Result.Result != null)
                {
                    dataResult.Rows = JsonConvertHelper.GetDeserialize<List<KanbanMonitorResult>>((dr.Result.Result.ToString()));
                }
                return Content(dataResult.GetJsonSource());
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }

        /// <summary>
        /// 导出结果集
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            KanbanMonitorModel searchModel = null;
            KanbanMonitorCondi condition = null;
            DataTable dt = new DataTable();
            //实例化服务代理取得指定的服务
            ServiceAgent serviceAgent = GetServiceAgent();
            string ids = Request.Form["selectKey"];

            try
            {
                //取页面参数
                searchModel = GetModel<KanbanMonitorModel>();
                // The export is built from the posted values alone, with no buffer and no paging,
                // so it covers all matching rows.
                condition = CopyToModel<KanbanMonitorCondi, KanbanMonitorModel>(searchModel);
                //调用Service查询
                dt = serviceAgent.InvokeServiceFunction<DataTable>("KanbanMonitorQueryBLL_GetExportData", condition);
                IEFileTool ieFileTool = new IEFileTool();
                // The file name ends with the current date in yyyy-MM-dd form, so exports from
                // different days get different names.
                return ieFileTool.GetExcelFileResult(
                    "KanbanMonitorResult",
                    "看板状态监控" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls",
                    dt);
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }
    }
}
