/*
 * Serves two monitoring grids, task monitors and task logs, with one pattern. A list action
 * returns the view with its grid url set to the matching Get action. That action saves or restores
 * the search criteria, builds a DataPage, calls a named service through the service agent, and
 * returns a JSON grid result with Total and Rows. The two pairs share nothing beyond the base
 * controller helpers.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Web.Models.Sys;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using QMFrameWork.Common.Serialization;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    public class MonitorController : QController
    {
        public ActionResult TaskMonitorList()
        {
            MonitorInfoModel model = new MonitorInfoModel();
            model.rownumbers = false;
            model.url = "/Monitor/GetTaskMonitorList";
            return View("TaskMonitorList", model);
        }

        public ActionResult GetTaskMonitorList(bool? callBack)
        {
            MonitorInfoModel model = null;
            DataPage dataPage = new DataPage();
            try
            {
                model = GetModel<MonitorInfoModel>();
                // HasValue is true for any supplied callBack, so callBack=false also restores the
                // saved search; only a request with no callBack at all saves the posted one.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<MonitorInfoModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<MonitorInfoModel>(model);
                }
                dataPage = GetDataPage(model);

                // The service name is a literal string, and the converted criteria and the page
                // are passed as separate arguments; errors arrive in dr.Ex and are rethrown on the
                // next line.
                DataResult<DataPage> dr = GetServiceAgent().InvokeServiceFunction<DataResult<DataPage>>("DataTaskLog_GetMonitorList", CopyToModel<MonitorInfo, MonitorInfoModel>(model), dataPage);
                if (dr.Ex != null) throw dr.Ex;
                DataGridResult<MonitorInfo> result = new DataGridResult<MonitorInfo>();
                result.Total = dr.Result.RecordCount;
                // Result is JSON text of the page's rows and is deserialized into MonitorInfo
                // objects; Total is the service's RecordCount.
                result.Rows = JsonConvertHelper.GetDeserialize<List<MonitorInfo>>(dr.Result.Result.ToString());
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ActionResult TaskLogList()
        {
            DataTaskLogModel model = new DataTaskLogModel();
            model.rownumbers = false;
            model.url = "/Monitor/GetTaskLogList";
            return View("TaskLogList", model);
        }

        public ActionResult GetTaskLogList(bool? callBack)
        {
            DataTaskLogModel model = null;
            DataPage dataPage = new DataPage();
            try
            {
                model = GetModel<DataTaskLogModel>();
                // Same rule as the monitor list: any callBack value, true or false, restores the
                // saved search, and its absence saves the posted one.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<DataTaskLogModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<DataTaskLogModel>(model);
                }
                dataPage = GetDataPage(model);

                DataResult<DataPage> dr = GetServiceAgent().InvokeServiceFunction<DataResult<DataPage>>("DataTaskLog_GetList", CopyToModel<DataTaskLog, DataTaskLogModel>(model), dataPage);
                if (dr.Ex != null) throw dr.Ex;
                DataGridResult<DataTaskLog> result = new DataGridResult<DataTaskLog>();
                result.Total = dr.Result.RecordCount;
                // Rows come back as JSON text and are deserialized into DataTaskLog objects for
                // the grid.
                result.Rows = JsonConvertHelper.GetDeserialize<List<DataTaskLog>>(dr.Result.Result.ToString());
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
