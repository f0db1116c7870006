/*
 * Describes rows of the database job log for a grid and its search form. TaskID is a hidden
 * primary-key column. TaskName, ExecuteTime and ExecuteResult are visible sortable columns.
 * StartTime and EndTime are date inputs with no grid attributes and serve as a search range.
 */
using System;

using System.Web;
using QMFrameWork.WebUI;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Controllers;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models.Sys
{
    /// <summary>
    /// 数据库作业日志(自动生增)[SYSTEM_DATATASK_LOG] Model
    /// </summary>
    public class DataTaskLogModel : QDGModel
    {
        /// <summary>
        /// Marked as the grid's primary key and hidden, so rows are identified by this value
        /// without showing it.
        /// </summary>
        string _taskid;
        /// <summary>
        /// 任务ID
        /// </summary>
        [Description("任务主键")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        public string TaskID { get { return _taskid; } set { _taskid = value; } }

        string _taskname;
        /// <summary>
        /// 任务名称
        /// </summary>
        [Description("任务名称")]
        [DGColumn(Width = 200, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string TaskName { get { return _taskname; } set { _taskname = value; } }

        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        DateTime _executetime;
        /// <summary>
        /// 执行时间
        /// </summary>
        [Description("执行时间")]
        [DGColumn(Width = 120, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        public DateTime ExecuteTime { get { return _executetime; } set { _executetime = value; } }

        /// <summary>
        /// The backing field is spelled differently from the ExecuteResult property it stores.
        /// </summary>
        string _executeresuilt;
        /// <summary>
        /// 执行结果
        /// </summary>
        [Description("执行结果")]
        [DGColumn(Width = 120, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string ExecuteResult { get { return _executeresuilt; } set { _executeresuilt = value; } }

        /// <summary>
        /// These filter dates are strings, unlike ExecuteTime, so either can be left empty. They
        /// carry no DGColumn attribute, unlike the three log fields above.
        /// </summary>
        string _starttime;
        /// <summary>
        /// 开始时间
        /// </summary>
        [Description("开始时间")]
        [InputType(QMFrameWork.WebUI.inputType.Date)]
        [HTMLInput(UpdateRead = false)]
        public string StartTime { get { return _starttime; } set { _starttime = value; } }

        string _endtime;
        /// <summary>
        /// 截止时间
        /// </summary>
        [Description("截止时间")]
        [InputType(QMFrameWork.WebUI.inputType.Date)]
        [HTMLInput(UpdateRead = false)]
        public string EndTime { get { return _endtime; } set { _endtime = value; } }

    }

}
