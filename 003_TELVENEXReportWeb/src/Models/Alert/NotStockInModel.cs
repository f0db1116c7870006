/*
 * Carries one record of the roller-table overdue stock-in alert as a QDGModel subclass whose
 * fourteen properties are all strings, each passing straight through to its private field with no
 * validation or conversion. How a field is shown or edited is set only in its attributes
 * (DGColumn, HTMLInput, Description, InputType), so such changes mean editing those arguments, not
 * the accessors. The constructor copies the application page size into the inherited InitPageSize,
 * so every instance starts with that value.
 */
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models.Alert
{
    /// <summary>
    /// 辊台超时未入告警
    /// </summary>
    public class NotStockInModel : QDGModel
    {
        #region Model
        /// <summary>
        /// Every backing field is a string, including the request time and alert time, so both time
        /// values are carried as text exactly as assigned.
        /// </summary>
        private string sTOCKINFOID;
        private string mATHU;
        private string mATERIALID;
        private string mATERIALNAME;
        private string mATERIALNO;
        private string lINEID;
        private string lINENAME;
        private string lINENO;
        private string cORPID;
        private string cORPCODE;
        private string cORPNAME;
        private string bATCH;
        private string cREATEDATE;
        /// <summary>
        /// The ALERTHOUR property's HTMLInput declares QDataType.LongDate, yet this field stays a
        /// string and nothing is parsed on set or get.
        /// </summary>
        private string aLERTHOUR;
        public NotStockInModel()
        {
            // MvcApplication.PageSize is turned into a string once per construction, and strings
            // are immutable, so an instance keeps the value it saw when created even if PageSize
            // changes later.
            base.InitPageSize = MvcApplication.PageSize.ToString();
        }
        /// <summary>
        /// 库存主键
        /// </summary>
        [DGColumn(PrimaryKey = true, Hidden = true, Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = false)]
        [Description("库存主键")]
        [InputType(inputType.Text)]
        public string STOCKINFOID
        {
            // STOCKINFOID is the only member marked PrimaryKey = true, and it also carries Hidden
            // = true.
            set { sTOCKINFOID = value; }
            get { return sTOCKINFOID; }
        }
        /// <summary>
        /// 零件条码号
        /// </summary>
        [DGColumn(Width = 150, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center)]
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = false)]
        [Description("零件条码号")]
        [InputType(inputType.Text)]
        public string MATHU
        {
            // MATHU is one of six properties whose DGColumn leaves Hidden unset or false (MATHU,
            // MATERIALNO, LINENO, CORPCODE, BATCH, CREATEDATE); the other eight are marked Hidden
            // = true.
            set { mATHU = value; }
            get { return mATHU; }
        }
        /// <summary>
        /// 零件ID
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = false)]
        [Description("零件ID")]
        [InputType(inputType.Text)]
        public string MATERIALID
        {
            // The setter accepts null or text of any length; MaxLength = 18 and required = true in
            // HTMLInput are not checked here.
            set { mATERIALID = value; }
            get { return mATERIALID; }
        }
        /// <summary>
        /// 零件名称
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = false)]
        [Description("零件名称")]
        [InputType(inputType.Text)]
        public string MATERIALNAME
        {
            set { mATERIALNAME = value; }
            get { return mATERIALNAME; }
        }
        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(Width = 150, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center)]
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = false)]
        [Description("零件号")]
        [InputType(inputType.Text)]
        public string MATERIALNO
        {
            set { mATERIALNO = value; }
            get { return mATERIALNO; }
        }
        /// <summary>
        /// 路线ID
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 10, required = true, UpdateRead = false)]
        [Description("路线ID")]
        [InputType(inputType.Text)]
        public string LINEID
        {
            // The line's ID, name and code come as three separate strings, and only LINENO is left
            // unhidden; its MaxLength is 3 against 10 for the ID and name.
            set { lINEID = value; }
            get { return lINEID; }
        }
        /// <summary>
        /// 路线名称
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 10, required = true, UpdateRead = false)]
        [Description("路线名称")]
        [InputType(inputType.Text)]
        public string LINENAME
        {
            set { lINENAME = value; }
            get { return lINENAME; }
        }
        /// <summary>
        /// 路线
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center)]
        [HTMLInput(MaxLength = 3, required = true, UpdateRead = false)]
        [Description("路线")]
        [InputType(inputType.Text)]
        public string LINENO
        {
            set { lINENO = value; }
            get { return lINENO; }
        }
        /// <summary>
        /// 仓库ID
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 4, required = true, UpdateRead = false)]
        [Description("仓库ID")]
        [InputType(inputType.Text)]
        public string CORPID
        {
            set { cORPID = value; }
            get { return cORPID; }
        }
        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(MaxLength = 4, required = true, UpdateRead = false)]
        [Description("仓库")]
        [InputType(inputType.Text)]
        public string CORPCODE
        {
            // CORPCODE is the only property in this class that sets Hidden = false explicitly.
            set { cORPCODE = value; }
            get { return cORPCODE; }
        }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 4, required = true, UpdateRead = false)]
        [Description("仓库名称")]
        [InputType(inputType.Text)]
        public string CORPNAME
        {
            set { cORPNAME = value; }
            get { return cORPNAME; }
        }
        /// <summary>
        /// 批次
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = false, Sortable = true, DataAlign = DataAlign.Center)]
        [HTMLInput(MaxLength = 10, required = true, UpdateRead = false)]
        [Description("批次")]
        [InputType(inputType.Text)]
        public string BATCH
        {
            // From BATCH onward frozenColumns is false, while the eleven properties above it all
            // set it true.
            set { bATCH = value; }
            get { return bATCH; }
        }
        /// <summary>
        /// 要货时间
        /// </summary>
        [DGColumn(Width = 150, frozenColumns = false, Sortable = true, DataAlign = DataAlign.Center)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("要货时间")]
        [InputType(inputType.Text)]
        public string CREATEDATE
        {
            // CREATEDATE's HTMLInput omits MaxLength, unlike every other property in this class.
            set { cREATEDATE = value; }
            get { return cREATEDATE; }
        }
        /// <summary>
        /// 报警时间
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = false, Sortable = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(MaxLength = 10, required = true, UpdateRead = false, DataType = QDataType.LongDate)]
        [Description("报警时间")]
        [InputType(inputType.Text)]
        public string ALERTHOUR
        {
            set { aLERTHOUR = value; }
            get { return aLERTHOUR; }
        }
        #endregion Model
    }
}
