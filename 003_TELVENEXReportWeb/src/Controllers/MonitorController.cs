using System;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Report.Web.Models.Sys;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;

namespace TELVENEX.Report.Web.Controllers
{
    public class MonitorController : QController
    {
        /// <summary>
        /// The grid loads rows later from GetTaskMonitorList, so this action only sets up an empty
        /// model pointing at that URL.
        /// </summary>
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
                // Here any callback value, even false, restores the saved search; the other
                // controllers only restore on true.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<MonitorInfoModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<MonitorInfoModel>(model);
                }
                dataPage = GetDataPage(model);

                DataGridResult<MonitorInfoModel> result = new DataGridResult<MonitorInfoModel>();
                // The rows below are fixed in code: the total is always 3 and no service is
                // called, so the search and paging set above have no effect on the result.
                result.Total = 3;
                result.Rows = new List<MonitorInfoModel>();
                result.Rows.Add(new MonitorInfoModel()
                {
                    TaskName = "从SAP同步零件主数据",
                    ExecuteInterval="每天",
                    IsUse="是",
                    LastExecuteTime=DateTime.Now.AddDays(-1),
                    TaskStatus="运行正常",
                    Running="空闲"
                });
                result.Rows.Add(new MonitorInfoModel()
                {
                    TaskName = "从SAP同步工位器具",
                    ExecuteInterval = "每天",
                    IsUse = "是",
                    LastExecuteTime = DateTime.Now.AddDays(-1),
                    TaskStatus = "运行正常",
                    Running = "空闲"
                });
                result.Rows.Add(new MonitorInfoModel()
                {
                    TaskName = "从SAP同步SOURCE LIST数据",
                    ExecuteInterval = "每天",
                    IsUse = "是",
                    LastExecuteTime = DateTime.Now.AddDays(-1),
                    TaskStatus = "运行正常",
                    Running = "空闲"
                });
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like the task list, the view loads its rows from GetTaskLogList after it opens.
        /// </summary>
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
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<DataTaskLogModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<DataTaskLogModel>(model);
                }
                dataPage = GetDataPage(model);

                DataGridResult<DataTaskLogModel> result = new DataGridResult<DataTaskLogModel>();
                // Always three fixed log rows, one, two and three days before now, whatever the
                // search or page.
                result.Total = 3;
                result.Rows = new List<DataTaskLogModel>();
                result.Rows.Add(new DataTaskLogModel()
                {
                    TaskName="从SAP同步零件主数据",
                    ExecuteTime=DateTime.Now.AddDays(-3),
                    ExecuteResult="成功"
                });
                result.Rows.Add(new DataTaskLogModel()
                {
                    TaskName = "从SAP同步零件主数据",
                    ExecuteTime = DateTime.Now.AddDays(-2),
                    ExecuteResult = "成功"
                });
                result.Rows.Add(new DataTaskLogModel()
                {
                    TaskName = "从SAP同步零件主数据",
                    ExecuteTime = DateTime.Now.AddDays(-1),
                    ExecuteResult = "成功"
                });
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
