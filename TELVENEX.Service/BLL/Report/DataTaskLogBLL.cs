using System;
using QMFrameWork.Data;
using TELVENEX.Entity;
using TELVENEX.Report.Entity;
using TELVENEX.Service.Data;

namespace TELVENEX.Report.BLL
{
    /// <summary>数据任务日志 / 数据任务监控: the runs of the MD web's SAP syncs (DataTaskLog), and each task with its last run.</summary>
    public class DataTaskLogBLL
    {
        private const string Monitor = "SELECT l.TaskName PID, l.TaskName, l.ExecuteTime LastExecuteTime, l.ExecuteResult Remark, '手动' ExecuteInterval, '是' IsUse,"
            + " CASE WHEN l.ExecuteResult LIKE '成功%' THEN '运行正常' ELSE '运行异常' END TaskStatus FROM DataTaskLog l"
            + " WHERE l.TaskID = (SELECT x.TaskID FROM DataTaskLog x WHERE x.TaskName = l.TaskName ORDER BY x.ExecuteTime DESC, x.TaskID DESC LIMIT 1)";

        /// <summary>Records a run of task now, with the sync's answer (成功/失败 and its message).</summary>
        public int DataTaskLog_Add(string task, DataResult result)
        {
            EntityStore<DataTaskLog>.Insert(new DataTaskLog { TaskID = Guid.NewGuid().ToString(), TaskName = task, ExecuteTime = DateTime.Now, ExecuteResult = (result.IsSuccess ? "成功：" : "失败：") + result.Msg });
            return 1;
        }

        /// <summary>One page of the runs, last first, within the search's start and end dates.</summary>
        public DataResult<DataPage> DataTaskLog_GetList(DataTaskLog c, DataPage page)
        {
            return ReportWhere.Result(() => new StockReportFilter().From("t.ExecuteTime", c.StartTime).To("t.ExecuteTime", c.EndTime).Like("t.TaskName", c.TaskName)
                .Page("SELECT * FROM DataTaskLog", page, "t.ExecuteTime DESC, t.TaskID"));
        }

        /// <summary>One page of the tasks that have run, each with its last run.</summary>
        public DataResult<DataPage> DataTaskLog_GetMonitorList(MonitorInfo c, DataPage page)
        {
            return ReportWhere.Result(() => new StockReportFilter().Like("t.TaskName", c.TaskName).Page(Monitor, page, "t.TaskName"));
        }
    }
}
