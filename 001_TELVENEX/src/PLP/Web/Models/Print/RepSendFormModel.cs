/*
 * Describes the delivery-note print query for a grid page. Each public string property carries
 * attributes that set its label, input control, required flag, maximum length and grid column
 * layout. The constructor copies the application page size into the inherited InitPageSize, so the
 * grid's first page size follows MvcApplication.PageSize. Some properties are shown as grid
 * columns, while others are hidden and hold IDs, names or the ends of the request time range.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.ServicesAgent;

namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// 送货单打印Web查询表
    /// </summary>
    public class RepSendFormModel : System.Web.Mvc.Html.QDGModel
    {
        
        /// <summary>
        /// Runs on every construction. InitPageSize is a string, so the numeric page size goes
        /// through ToString; a page size of 20 is stored as "20".
        /// </summary>
        public RepSendFormModel()
        {
            InitPageSize = MvcApplication.PageSize.ToString();
        }

        #region 属性

        /// <summary>
        /// PrimaryKey marks this as the row key, and LinkFunction names the client function
        /// ShowDetail for this column. It is the only column in this model with frozenColumns =
        /// true.
        /// </summary>
        [Description("备货单流水号"), HTMLInput(UpdateRead = false, required = true, MaxLength = 20),
        DGColumn(Width = 150, Sortable = true, frozenColumns = true, Hidden = false,PrimaryKey=true,LinkFunction="ShowDetail",
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string FORMINDEX
        {
            get;
            set;
        }

        /// <summary>
        /// LINEID and LINENAME are hidden columns, while LINENO, capped at 3 characters, is the
        /// route value the grid shows.
        /// </summary>
        [Description("路线ID"), HTMLInput(UpdateRead = false, required = true, MaxLength = 10),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string LINEID
        {
            get;
            set;
        }

        [Description("路线名称"), HTMLInput(UpdateRead = false, required = true, MaxLength = 10),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string LINENAME
        {
            get;
            set;
        }

        [Description("路线"), HTMLInput(UpdateRead = false, required = true, MaxLength = 3),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string LINENO
        {
            get;
            set;
        }

        /// <summary>
        /// CORPID uses a combox input, but its column is hidden; CORPCODE is the visible warehouse
        /// column.
        /// </summary>
        [Description("仓库ID"), HTMLInput(UpdateRead = false, required = true, MaxLength = 36),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.left), InputType(inputType.combox)]
        public string CORPID
        {
            get;
            set;
        }
        [Description("仓库"), HTMLInput(UpdateRead = false, required = true, MaxLength = 4),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = false,
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string CORPCODE
        {
            get;
            set;
        }
        /// <summary>
        /// SUBMITDATE is a visible, centered text column and is kept as a plain string rather than
        /// a date type.
        /// </summary>
        [Description("提交时间"), HTMLInput(UpdateRead = false, required = true, MaxLength = 4),
        DGColumn(Width = 150, Sortable = true, frozenColumns = false,Hidden=false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string SUBMITDATE
        {
            get;
            set;
        }

        [Description("要货人"), HTMLInput(UpdateRead = false, required = true, MaxLength = 4),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string REQUESTUSER
        {
            get;
            set;
        }

        /// <summary>
        /// REQUESTUSER and REQUESTUSERNO share the same description, and only REQUESTUSERNO is
        /// shown in the grid.
        /// </summary>
        [Description("要货人"), HTMLInput(UpdateRead = false, required = true, MaxLength = 4),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = false,
            DataAlign = DataAlign.left), InputType(inputType.text)]
        public string REQUESTUSERNO
        {
            get;
            set;
        }

        /// <summary>
        /// JsonUtl points this combox at the dictionary action with kind=PRINTFLAG, which supplies
        /// its choices. The column itself is hidden.
        /// </summary>
        [Description("打印标识"), HTMLInput(UpdateRead = false, required = true, MaxLength = 4,JsonUtl = "/Dict/GetFixedComboxSource?kind=PRINTFLAG"),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.left), InputType(inputType.combox)]
        public string PRINTFLAG
        {
            get;
            set;
        }

        /// <summary>
        /// REQUESTTIMEBEGIN and REQUESTTIMEEND are the two ends of one dateRange input under the
        /// same label. Both are hidden in the grid, so they act only through the input form.
        /// </summary>
        [Description("要货时间"), HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 151),
        DGColumn(Sortable = true, Width = 100, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.dateRange)]
        public string REQUESTTIMEBEGIN
        {
            get;
            set;
        }

        [Description("要货时间"), HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 151),
        DGColumn(Sortable = true, Width = 100, Hidden = true,
            DataAlign = DataAlign.center),InputType(inputType.dateRange)]
        public string REQUESTTIMEEND
        {
            get;
            set;
        }

        #endregion
    }
}
