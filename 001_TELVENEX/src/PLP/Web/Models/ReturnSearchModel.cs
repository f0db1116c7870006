/*
 * Describes the return-note query for a grid page. Each string property carries attributes for its
 * label, input control, required flag, maximum length and grid column layout. The constructor sets
 * the inherited InitPageSize from MvcApplication.PageSize. Materials, bins and warehouses each
 * appear as a code column that is not marked hidden, next to hidden ID and name columns. The
 * return time appears both as a displayed column and as a hidden begin and end pair for a
 * dateRange input.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.ServicesAgent;
namespace TELVENEX.PLP.Web.Models
{
    /// <summary>
    /// 退货单Web查询表
    /// </summary>
    public class ReturnSearchModel: System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// InitPageSize is text, so the page size is passed through ToString; a page size of 15
        /// would be stored as "15".
        /// </summary>
        public ReturnSearchModel()
        {
            InitPageSize = MvcApplication.PageSize.ToString();
        }
        #region 属性

        /// <summary>
        /// ID is the grid's primary key but is hidden, so rows are keyed by a column the user does
        /// not see. MATHU below is the first visible column and the only frozen one.
        /// </summary>
        [Description("ID"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, PrimaryKey = true, Hidden = true, Sortable = true,
            frozenColumns = false, DataAlign = DataAlign.center), InputType(inputType.text)]
        public string ID
        {
            get;
            set;

        }

        [Description("条码号"), HTMLInput(UpdateRead = false, required = true, MaxLength = 20),
        DGColumn(Width = 150, Sortable = true, frozenColumns = true, Hidden = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string MATHU
        {
            get;
            set;
        }

        /// <summary>
        /// MATERIALNO is capped at 18 characters and shown. MATERIALID and MATERIALNAME are hidden
        /// companions carrying material labels.
        /// </summary>
        [Description("零件号"), HTMLInput(UpdateRead = false, required = true, MaxLength = 18),
        DGColumn(Width = 150, Sortable = true, frozenColumns = false, Hidden = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string MATERIALNO
        {
            get;
            set;
        }

        [Description("零件号"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string MATERIALID
        {
            get;
            set;
        }
        [Description("零件名称"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string MATERIALNAME
        {
            get;
            set;
        }


        /// <summary>
        /// MOTOCODE is the only property here with required = false and no MaxLength, and its
        /// column has no Hidden setting.
        /// </summary>
        [Description("发动机号"), HTMLInput(UpdateRead = false, required = false),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string MOTOCODE
        {
            get;
            set;
        }

        /// <summary>
        /// RETURNBATCH is hidden, while BATCH further down is a batch column with no Hidden
        /// setting.
        /// </summary>
        [Description("退货批次"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string RETURNBATCH
        {
            get;
            set;
        }

        /// <summary>
        /// BINNO, BINID and BINNAME share the same description. Only BINNO, capped at 10
        /// characters, is not hidden.
        /// </summary>
        [Description("库位"), HTMLInput(UpdateRead = false, required = true, MaxLength = 10),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string BINNO
        {
            get;
            set;
        }

        [Description("库位"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string BINID
        {
            get;
            set;
        }
        [Description("库位"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string BINNAME
        {
            get;
            set;
        }

        /// <summary>
        /// CORPCODE is capped at 4 characters and is the warehouse column with no Hidden setting;
        /// CORPID and CORPNAME are hidden.
        /// </summary>
        [Description("仓库"), HTMLInput(UpdateRead = false, required = true, MaxLength = 4),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string CORPCODE
        {
            get;
            set;
        }

        [Description("仓库"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string CORPID
        {
            get;
            set;
        }

        [Description("仓库"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string CORPNAME
        {
            get;
            set;
        }
        /// <summary>
        /// MATCOUNT is typed as a string like every other property, so any numeric handling of the
        /// quantity happens outside this model.
        /// </summary>
        [Description("数量"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string MATCOUNT
        {
            get;
            set;
        }
        [Description("批次"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string BATCH
        {
            get;
            set;
        } 
        /// <summary>
        /// DYNAMICSTATUS carries the return-flag label with a plain text input, unlike the combox
        /// with a dictionary source used for the print flag in the delivery-note model.
        /// </summary>
        [Description("退货标识"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string DYNAMICSTATUS
        {
            get;
            set;
        }
        /// <summary>
        /// PRORETURNREASON is explicitly marked Hidden = false, so the return reason is shown as a
        /// grid column.
        /// </summary>
        [Description("退货原因"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string PRORETURNREASON
        {
            get;
            set;
        }

        /// <summary>
        /// USERDES is capped at 15 characters and shown, while CREATEUSER at the end is hidden.
        /// </summary>
        [Description("退料人员"), HTMLInput(UpdateRead = false, required = true, MaxLength = 15),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string USERDES
        {
            get;
            set;
        }

        /// <summary>
        /// CREATEDATE is the displayed return time. CREATEDATEBEGIN and CREATEDATEEND below hold
        /// the two ends of the hidden dateRange input under the same label.
        /// </summary>
        [Description("退货时间"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 150, Sortable = true, frozenColumns = false,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string CREATEDATE
        {
            get;
            set;
        }

        /// <summary>
        /// Begin and end both use Width = 151 for the input and share the dateRange type, matching
        /// the request-time pair in the delivery-note model.
        /// </summary>
        [Description("退货时间"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0, Width = 151),
        DGColumn(Width = 150, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.dateRange)]
        public string CREATEDATEBEGIN
        {
            get;
            set;
        }

        /// <summary>
        /// Like the begin field, this end field is hidden in the grid, so it acts only through the
        /// query input.
        /// </summary>
        [Description("退货时间"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0, Width = 151),
        DGColumn(Width = 150, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center),InputType(inputType.dateRange)]
        public string CREATEDATEEND
        {
            get;
            set;
        }

        /// <summary>
        /// CREATEUSER is hidden, so the grid shows the person making the return only through
        /// USERDES.
        /// </summary>
        [Description("退货人"), HTMLInput(UpdateRead = false, required = true, MaxLength = 0),
        DGColumn(Width = 100, Sortable = true, frozenColumns = false, Hidden = true,
            DataAlign = DataAlign.center), InputType(inputType.text)]
        public string CREATEUSER
        {
            get;
            set;
        }


        #endregion
    }
}
