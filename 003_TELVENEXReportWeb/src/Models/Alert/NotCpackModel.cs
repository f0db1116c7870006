///<summary>
///DataGrid Model
///</summary>
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.ComponentModel.DataAnnotations;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models.Alert
{
    ////<Summary>
    ////消耗未上送查询
    ////</Summary>
    public class NotCpackModel : QDGModel
    {
        /// <summary>
        /// Sets the grid's initial page size from the application-wide MvcApplication.PageSize,
        /// stored as text.
        /// </summary>
        public NotCpackModel()
        {
            this.InitPageSize = MvcApplication.PageSize.ToString();
        }

        /// <summary>
        /// This is the key of the stock record and the only column with PrimaryKey set. It is
        /// hidden in the grid but frozen and right-aligned. Every property in this model is a
        /// hidden input with required set and UpdateRead false.
        /// </summary>
        private string stockInfoId;
	    /// <summary>
        /// 库存主键
        /// </summary>
        [Description("库存主键")]
        [DGColumn(PrimaryKey= true,Hidden=true, Width = 100, frozenColumns = true ,Sortable = true ,DataAlign = DataAlign.right )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 20, required = true,UpdateRead = false)]
        public string STOCKINFOID
        {
            get { return stockInfoId; }
            set { stockInfoId = value; }
        }
        /// <summary>
        /// The part barcode is the first visible frozen column, at width 150, and it allows up to
        /// 20 characters like the key.
        /// </summary>
        private string mathu;
	    /// <summary>
        /// 零件条码号
        /// </summary>
        [Description("零件条码号")]
        [DGColumn(Width = 150, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 20, required = true,UpdateRead = false)]
        public string MATHU
        {
            get { return mathu; }
            set { mathu = value; }
        }
        /// <summary>
        /// The material, line and warehouse each have a hidden ID, a hidden name and one visible
        /// code or number column. The material fields allow 18 characters.
        /// </summary>
        private string materialId;
	    /// <summary>
        /// 零件ID
        /// </summary>
        [Description("零件ID")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 18, required = true,UpdateRead = false)]
        public string MATERIALID
        {
            get { return materialId; }
            set { materialId = value; }
        }
        /// <summary>
        /// The material name is hidden in the grid like the material ID, and it has the same length
        /// limit of 18.
        /// </summary>
        private string materialName;
	    /// <summary>
        /// 零件名称
        /// </summary>
        [Description("零件名称")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 18, required = true,UpdateRead = false)]
        public string MATERIALNAME
        {
            get { return materialName; }
            set { materialName = value; }
        }
        /// <summary>
        /// The visible material number is frozen at width 150, the same width as the barcode
        /// column.
        /// </summary>
        private string materialNo;
	    /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [DGColumn(Width = 150, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 18, required = true,UpdateRead = false)]
        public string MATERIALNO
        {
            get { return materialNo; }
            set { materialNo = value; }
        }
        /// <summary>
        /// The line ID and line name are hidden and limited to 10 characters, while the visible
        /// LINENO allows only 3.
        /// </summary>
        private string lineId;
	    /// <summary>
        /// 路线ID
        /// </summary>
        [Description("路线ID")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 10, required = true,UpdateRead = false)]
        public string LINEID
        {
            get { return lineId; }
            set { lineId = value; }
        }
        private string lineName;
	    /// <summary>
        /// 路线名称
        /// </summary>
        [Description("路线名称")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 10, required = true,UpdateRead = false)]
        public string LINENAME
        {
            get { return lineName; }
            set { lineName = value; }
        }
        /// <summary>
        /// LINENO is the visible line column, frozen at width 100.
        /// </summary>
        private string lineNo;
	    /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [DGColumn(Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 3, required = true,UpdateRead = false)]
        public string LINENO
        {
            get { return lineNo; }
            set { lineNo = value; }
        }
        /// <summary>
        /// All warehouse fields share a MaxLength of 4. Only CORPCODE is shown, and it sets Hidden
        /// to false explicitly.
        /// </summary>
        private string corpid;
	    /// <summary>
        /// 仓库ID
        /// </summary>
        [Description("仓库ID")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 4, required = true,UpdateRead = false)]
        public string CORPID
        {
            get { return corpid; }
            set { corpid = value; }
        }
        private string corpcode;
	    /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [DGColumn(Hidden= false ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 4, required = true,UpdateRead = false)]
        public string CORPCODE
        {
            get { return corpcode; }
            set { corpcode = value; }
        }
        /// <summary>
        /// The warehouse name is hidden, and its 4-character limit is the same as the warehouse ID
        /// and code.
        /// </summary>
        private string corpName;
	    /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = true,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 4, required = true,UpdateRead = false)]
        public string CORPNAME
        {
            get { return corpName; }
            set { corpName = value; }
        }
        /// <summary>
        /// From the batch column on, frozenColumns is false, unlike the identifying columns above
        /// it.
        /// </summary>
        private string batch;
	    /// <summary>
        /// 批次
        /// </summary>
        [Description("批次")]
        [DGColumn(Width = 100, frozenColumns = false,Sortable = true ,DataAlign = DataAlign.left )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 10, required = true,UpdateRead = false)]
        public string BATCH
        {
            get { return batch; }
            set { batch = value; }
        }
        /// <summary>
        /// The outbound time is kept as a string and right-aligned. It is the only property without
        /// a MaxLength.
        /// </summary>
        private string outStorageBinDate;
	    /// <summary>
        /// 出库时间
        /// </summary>
        [Description("出库时间")]
        [DGColumn(Width = 150, frozenColumns = false,Sortable = true ,DataAlign = DataAlign.right )]
        [InputType(inputType.hidden)]
        [HTMLInput(required = true,UpdateRead = false)]
        public string OUTSTORAGEBINDATE
        {
            get { return outStorageBinDate; }
            set { outStorageBinDate = value; }
        }
        /// <summary>
        /// The alert time is hidden, not frozen and stored as a string, though HTMLInput marks it
        /// with DataType Int. The property ALERTHOUR reads and writes the field alerHour.
        /// </summary>
        private string alerHour;
	    /// <summary>
        /// 报警时间
        /// </summary>
        [Description("报警时间")]
        [DGColumn(Hidden= true ,Width = 100, frozenColumns = false,Sortable = true ,DataAlign = DataAlign.right )]
        [InputType(inputType.hidden)]
        [HTMLInput(MaxLength = 10, required = true, DataType = QDataType.Int,UpdateRead = false)]
        public string ALERTHOUR
        {
            get { return alerHour; }
            set { alerHour = value; }
        }
    }
}
