/*
 * Describes one kanban timeliness report row and its query filters as string properties on a
 * QDGModel. Each property is tagged with attributes giving a label, an input kind and input
 * limits, and some also get a DGColumn layout. RequestHU is the only property flagged PrimaryKey,
 * and it is frozen on the left together with MATERIALNO. RequestTimeBegin and RequestTimeEnd hold
 * a request-time range, and IsOverTime holds a filter whose choices come from the listed JSON
 * route. Every value, times and quantities included, is held as a string, so any parsing or
 * arithmetic happens outside this class.
 */
using System;
using System.Web;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    public class KanbanTimelinessModel: QDGModel
    {
        /// <summary>
        /// Labelled as the barcode number and marked as the row key. It sets UpdateRead = true,
        /// unlike MATERIALID and MATERIALNO, which set it false.
        /// </summary>
        [Description("条码号")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.Left, PrimaryKey = true)]
        public string RequestHU { get; set; }

        /// <summary>
        /// The part ID stays in the model, but its column is Hidden, so the visible part column is
        /// MATERIALNO.
        /// </summary>
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Left, Hidden = true)]
        [Description("零件ID")]
        [HTMLInput(UpdateRead = false, required = true,MaxLength = 36)]
        public string MATERIALID { get; set; }

        [DGColumn(Width = 100, DataAlign = DataAlign.Left, frozenColumns = true)]
        [Description("零件号")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true,MaxLength = 36)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// Carries no attributes, unlike its neighbours, so it has no label, input limits or column
        /// settings.
        /// </summary>
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// The request time is a string with the DateTime input kind. RequestTimeBegin and
        /// RequestTimeEnd below use the same kind for the range filter.
        /// </summary>
        [InputType(inputType.DateTime)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 3)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center)]
        [Description("要货时间")]
        public string RequestTime { get; set; }

        /// <summary>
        /// CORPID, CORPNAME and CORPCODE describe the warehouse. CORPID and CORPCODE share the same
        /// label, and only CORPCODE has input settings, limited to 4 characters.
        /// </summary>
        [Description("仓库")]
        public string CORPID { get; set; }



        [Description("仓库名称")]
        public string CORPNAME { get; set; }

        [Description("仓库")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true,MaxLength = 4)]
        public string CORPCODE { get; set; }

        /// <summary>
        /// WERKSID, WERKSNO and WERKSNAME follow the same pattern as the warehouse fields: only
        /// WERKSNO has input settings.
        /// </summary>
        [Description("工厂")]
        public string WERKSID { get; set; }

        [Description("工厂")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string WERKSNO { get; set; }

        [Description("工厂名称")]
        public string WERKSNAME { get; set; }

        [Description("供应商")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string Supplier { get; set; }

        [Description("承运商")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string ChunYun { get; set; }

        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [Description("要货人")]
        public string RequestUser { get; set; }

        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Left)]
        [Description("器具")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string GWQJH { get; set; }

        /// <summary>
        /// The quantity is held as text and right-aligned in its column, as are ConsumeTime and
        /// OverTime.
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Right)]
        [Description("数量")]
        public string RequestNumber { get; set; }

        [DGColumn(Width = 100, DataAlign = DataAlign.Right)]
        [InputType(inputType.text)]
        [Description("要求到货时长")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string ConsumeTime { get; set; }

        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center)]
        [Description("预计到货时间")]
        public string YJTIME { get; set; }

        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [Description("到货时间")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center)]
        public string STOCKINDATE { get; set; }

        /// <summary>
        /// Overtime in minutes, held as text. Nothing in this class computes it from YJTIME or
        /// STOCKINDATE.
        /// </summary>
        [Description("超时(分钟)")]
        [DGColumn(Width = 100, DataAlign = DataAlign.Right)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [InputType(inputType.text)]
        public string OverTime { get; set; }

        /// <summary>
        /// The request-place ID column is hidden. PLACEDISNO has input settings but no column, and
        /// DESCRIBE_SITE has neither.
        /// </summary>
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("要货地")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string PLACEDISID { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("要货地")]
        [InputType(inputType.text)]
        public string PLACEDISNO { get; set; }

        public string DESCRIBE_SITE { get; set; }

        [Description("创建时间")]
        [InputType(inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        public string CreateTime { get; set; }

        /// <summary>
        /// The backing field starts at "0", so IsOverTime reads "0" on a new instance until it is
        /// set, whereas the auto-properties start as null.
        /// </summary>
        private string _overTime = "0";
        /// <summary>
        /// A hidden input whose options come from the GetIsOvertimeDataSource action under the
        /// ReportKanbanTimeliness path.
        /// </summary>
        [Description("是否超时")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20, JsonUtl = "/ReportKanbanTimeliness/GetIsOvertimeDataSource")]
        [InputType(inputType.hiddeninput)]
        public string IsOverTime { get { return _overTime; } set { _overTime = value; } }

        [Description("要货时间（开始）")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 3)]
        [InputType(inputType.DateTime)]
        public string RequestTimeBegin { get; set; }

        [InputType(inputType.DateTime)]
        [Description("要货时间（结束）")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 3)]
        public string RequestTimeEnd { get; set; }

        /// <summary>
        /// A plain property with no attributes, so it has no label, input or column metadata.
        /// </summary>
        public string SelectDatabases { get; set; }
    }
}
