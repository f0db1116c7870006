/*
 * Describes one row of a background-task monitoring grid, with every value shown as a sortable
 * column.
 */
using TELVENEX.Common;
using TELVENEX.Entity;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;

namespace TELVENEX.Report.Web.Models.Sys
{
    /// <summary>
    /// Each property holds one grid column: PID is the hidden primary key, and the rest are
    /// visible.
    /// </summary>
    public class MonitorInfoModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("主键")]
        public string PID { get; set; }
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Center)]
        [Description("运行状态")]
        public string TaskStatus { get; set; }
        [DGColumn(Sortable = true, Width = 200, DataAlign = DataAlign.Left)]
        [Description("任务名称")]
        public string TaskName { get; set; }
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Left)]
        [Description("说明")]
        public string Remark { get; set; }
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Left)]
        [Description("执行频率")]
        public string ExecuteInterval { get; set; }
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Center)]
        [Description("是否启用")]
        public string IsUse { get; set; }
        /// <summary>
        /// This is the only non-string column. As a DateTime value type it can't be null, so a row
        /// that never set it holds DateTime.MinValue.
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Center)]
        [Description("最后执行时间")]
        public DateTime LastExecuteTime { get; set; }
        /// <summary>
        /// This is kept apart from TaskStatus above; both are free text and have separate columns.
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Center)]
        [Description("执行状态")]
        public string Running { get; set; }
    }
}
