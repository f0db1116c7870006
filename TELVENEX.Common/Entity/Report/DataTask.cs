using System;

namespace TELVENEX.Report.Entity
{
    /// <summary>One run of a data task (the MD web's SAP syncs): task, time, result; StartTime/EndTime are the log's search (DataTaskLogModel).</summary>
    [Serializable]
    public class DataTaskLog
    {
        public string TaskID { get; set; }
        public string TaskName { get; set; }
        public DateTime ExecuteTime { get; set; }
        public string ExecuteResult { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }

    /// <summary>A data task with its last run (MonitorInfoModel).</summary>
    [Serializable]
    public class MonitorInfo
    {
        public string PID { get; set; }
        public string TaskStatus { get; set; }
        public string TaskName { get; set; }
        public string Remark { get; set; }
        public string ExecuteInterval { get; set; }
        public string IsUse { get; set; }
        public DateTime LastExecuteTime { get; set; }
        public string Running { get; set; }
    }
}
