/*
 * Describes one row of a stock alert grid. Each value is a string property over a private backing
 * field, and attributes give it a label, grid-column settings and input settings. The constructor
 * fills InitPageSize from the inherited PageSize, so that value is set before any property is
 * assigned. STOCKINFOID is the only property flagged PrimaryKey. The IDs, names and ALERTHOUR are
 * marked Hidden, while MATHU, MATERIALNO, LINENO, CORPCODE, BATCH and CREATEDATE are not.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
namespace TELVENEX.Report.Web.Models.Alert
{
    /// <summary>
    /// 功能描述:实绩异常Model
    /// 创建日期:2016-10-20 13:51:28
    /// </summary>
    public class NotOutStockModel : QDGModel
    {
        #region 构造函数
        public NotOutStockModel()
        {
            // The cast to int and then ToString stores the page size as text, e.g. a PageSize of
            // 20 becomes "20".
            InitPageSize = ((int)this.PageSize).ToString();
        }
        #endregion

        #region Model
        /// <summary>
        /// There is one backing field per property, and each starts null, so an unassigned property
        /// reads as null rather than as empty text.
        /// </summary>
        private string _STOCKINFOID;
        private string _MATHU;
        private string _MATERIALID;
        private string _MATERIALNAME;
        private string _MATERIALNO;
        private string _LINEID;
        private string _LINENAME;
        private string _LINENO;
        private string _CORPID;
        private string _CORPCODE;
        private string _CORPNAME;
        private string _BATCH;
        private string _CREATEDATE;
        private string _ALERTHOUR;

        /// <summary>
        /// 库存主键
        /// </summary>
        [Description("库存主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true,PrimaryKey=true)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        public string STOCKINFOID
        {
            // STOCKINFOID is both the PrimaryKey column and Hidden, so rows are keyed by a value
            // the grid is set not to show.
            set { _STOCKINFOID = value; }
            get { return _STOCKINFOID; }
        }

        /// <summary>
        /// 零件条码号
        /// </summary>
        [Description("零件条码号")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 150, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string MATHU
        {
            // MATHU allows MaxLength 20, the same as STOCKINFOID, while the three material
            // properties below allow 18.
            set { _MATHU = value; }
            get { return _MATHU; }
        }                 /// <summary>
        /// 零件ID
        /// </summary>
        [Description("零件ID")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
		[DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true)]
		[HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATERIALID
        {
            // MATERIALID and MATERIALNAME are Hidden at width 100, and only MATERIALNO is shown,
            // at width 150.
            set { _MATERIALID = value; }
            get { return _MATERIALID; }
        }

        /// <summary>
        /// 零件名称
        /// </summary>
        [Description("零件名称")]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        public string MATERIALNAME
        {
            set { _MATERIALNAME = value; }
            get { return _MATERIALNAME; }
        }

        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 150, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATERIALNO
        {
            set { _MATERIALNO = value; }
            get { return _MATERIALNO; }
        }

        /// <summary>
        /// 路线ID
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("路线ID")]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string LINEID
        {
            // The line properties allow MaxLength 10 for LINEID and LINENAME but only 3 for
            // LINENO, the one line column left visible.
            set { _LINEID = value; }
            get { return _LINEID; }
        }

        /// <summary>
        /// 路线名称
        /// </summary>
        [Description("路线名称")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string LINENAME
        {
            set { _LINENAME = value; }
            get { return _LINENAME; }
        }

        /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string LINENO
        {
            // LINENO sets Hidden = false, while the LINEID and LINENAME entries above it set
            // Hidden = true.
            set { _LINENO = value; }
            get { return _LINENO; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        [Description("仓库ID")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CORPID
        {
            // All three warehouse properties share MaxLength 4; CORPCODE is the only one not
            // marked Hidden.
            set { _CORPID = value; }
            get { return _CORPID; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CORPCODE
        {
            // CORPCODE is the visible warehouse column among CORPID, CORPCODE and CORPNAME.
            set { _CORPCODE = value; }
            get { return _CORPCODE; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CORPNAME
        {
            set { _CORPNAME = value; }
            get { return _CORPNAME; }
        }

        /// <summary>
        /// 批次
        /// </summary>
        [Description("批次")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string BATCH
        {
            // BATCH starts the run of properties with frozenColumns = false, and every property
            // above it sets frozenColumns = true.
            set { _BATCH = value; }
            get { return _BATCH; }
        }

        /// <summary>
        /// 入库时间
        /// </summary>
        [Description("入库时间")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 150, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true)]
        public string CREATEDATE
        {
            // CREATEDATE is the only HTMLInput here without a MaxLength, and the date is kept as
            // text, so this model does no date parsing.
            set { _CREATEDATE = value; }
            get { return _CREATEDATE; }
        }

        /// <summary>
        /// 报警时间
        /// </summary>
        [Description("报警时间")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, DataType = QDataType.DecimalDataType)]
        public string ALERTHOUR
        {
            // ALERTHOUR is a string even though its HTMLInput declares DecimalDataType, so the
            // model itself stores whatever text it is given.
            set { _ALERTHOUR = value; }
            get { return _ALERTHOUR; }
        }

        #endregion Model

    }
}
