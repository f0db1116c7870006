/*
 * Holds one row for a grid and form of barcodes, each with part, plant, places, quantity and
 * storage, request, arrival and print stamps. It also holds query fields for a request date range
 * and a place or warehouse code. Each property is a plain get/set over a private field. Its
 * attributes tell the framework how to edit it (InputType, plus HTMLInput length, width and
 * required flags), how to label it (Description) and how to lay it out as a grid column
 * (DGColumn). Members without DGColumn carry no column settings. Members with no attributes at
 * all, such as the ID and name companions of each code, are carried as data only.
 */
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Entity;
using System.Web.Mvc.Html;


namespace TELVENEX.Report.Web.Models.Bus
{
    /// <summary>
    /// EKBAgainNoPrintModel 数据模型
    /// </summary>
    public class EKBAgainNoPrintModel : QDGModel
    {
        private string _PREPAIRFORMID;
        /// <summary>
        /// The only member marked PrimaryKey, so it is the key column of the grid; its input
        /// accepts up to 36 characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("生成条码号")]
        [DGColumn(PrimaryKey = true, frozenColumns = true, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string PREPAIRFORMID { get { return this._PREPAIRFORMID; } set { this._PREPAIRFORMID = value; } }

        private string _OLDPREPAIRFORMID;
        /// <summary>
        /// Second of four frozen columns (PREPAIRFORMID, OLDPREPAIRFORMID, MATERIALNO, WERKSNO),
        /// which stay in place while the other columns scroll; its input allows 20 characters
        /// against 36 for the generated barcode.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [Description("要货条码号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string OLDPREPAIRFORMID { get { return this._OLDPREPAIRFORMID; } set { this._OLDPREPAIRFORMID = value; } }

        /// <summary>
        /// MATERIALNO 零件号 如：1234567890
        /// </summary>
        private string _MATERIALNO;
        /// <summary>
        /// The input is capped at 18 characters and drawn 155 wide, while the grid column is 100
        /// wide; input and column sizes are set independently.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18,Width=155)]
        [Description("零件号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string MATERIALNO { get { return this._MATERIALNO; } set { this._MATERIALNO = value; } }

        /// <summary>
        /// MATERIALID and MATERIALNAME carry no attributes, so none of the form or grid settings
        /// apply to them; they travel alongside MATERIALNO.
        /// </summary>
        private string _MATERIALID;
        public string MATERIALID { get { return this._MATERIALID; } set { this._MATERIALID = value; } }

        private string _MATERIALNAME;
        public string MATERIALNAME { get { return this._MATERIALNAME; } set { this._MATERIALNAME = value; } }

        /// <summary>
        /// WERKSNO 工厂
        /// </summary>
        private string _WERKSNO;
        /// <summary>
        /// Last of the frozen columns; the plant code input allows 7 characters and is drawn 160
        /// wide.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("工厂")]
        public string WERKSNO { get { return this._WERKSNO; } set { this._WERKSNO = value; } }

        /// <summary>
        /// Plant ID and name companions without attributes, like the material ones above.
        /// </summary>
        private string _WERKSID;
        public string WERKSID { get { return this._WERKSID; } set { this._WERKSID = value; } }

        private string _WERKSNAME;
        public string WERKSNAME { get { return this._WERKSNAME; } set { this._WERKSNAME = value; } }

        /// <summary>
        /// PLACEDISNO 要货地 如：2385289
        /// </summary>
        private string _PLACEDISNO;
        /// <summary>
        /// First column with frozenColumns=false, so horizontal scrolling starts here; its input
        /// caps the code at 6 characters.
        /// </summary>
        [Description("要货地")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        public string PLACEDISNO { get { return this._PLACEDISNO; } set { this._PLACEDISNO = value; } }

        /// <summary>
        /// Data-only companion of PLACEDISNO with no attributes.
        /// </summary>
        private string _PLACEDISID;
        public string PLACEDISID { get { return this._PLACEDISID; } set { this._PLACEDISID = value; } }

        /// <summary>
        /// SENDPLACENO 发货地 如：DFH
        /// </summary>
        private string _SENDPLACENO;
        /// <summary>
        /// The dispatch place code input allows 3 characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, Width = 155)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("发货地")]
        public string SENDPLACENO { get { return this._SENDPLACENO; } set { this._SENDPLACENO = value; } }

        /// <summary>
        /// ID and name companions of SENDPLACENO, without attributes.
        /// </summary>
        private string _SENDPLACEID;
        public string SENDPLACEID { get { return this._SENDPLACEID; } set { this._SENDPLACEID = value; } }

        private string _SENDPLACENAME;
        public string SENDPLACENAME { get { return this._SENDPLACENAME; } set { this._SENDPLACENAME = value; } }

        /// <summary>
        /// CONTENT 装箱数量
        /// </summary>
        private int _CONTENT;
        /// <summary>
        /// The only numeric member. CustomType number with MaxLength 5 admits values up to 99999,
        /// and an unset value reads as 0 because int defaults to zero.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5, CustomType = "number")]
        [Description("数量")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 50, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        public int CONTENT { get { return this._CONTENT; } set { this._CONTENT = value; } }

        /// <summary>
        /// STORAGEINDATE 入库日期
        /// </summary>
        private string _STORAGEINDATE;
        /// <summary>
        /// The three storage members carry input settings but no DGColumn, so they have input rules
        /// but no column settings.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("入库日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string STORAGEINDATE { get { return this._STORAGEINDATE; } set { this._STORAGEINDATE = value; } }

        /// <summary>
        /// STORAGEINTIME 入库时间
        /// </summary>
        private string _STORAGEINTIME;
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [Description("入库时间")]
        public string STORAGEINTIME { get { return this._STORAGEINTIME; } set { this._STORAGEINTIME = value; } }

        /// <summary>
        /// STORAGEINUSER 入库人
        /// </summary>
        private string _STORAGEINUSER;
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("入库人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string STORAGEINUSER { get { return this._STORAGEINUSER; } set { this._STORAGEINUSER = value; } }

        /// <summary>
        /// REQUESTDATA 要货日期
        /// </summary>
        private string _REQUESTDATA;
        /// <summary>
        /// Request, arrival and print stamps are strings, not DateTime, so this class does no date
        /// parsing and holds whatever text it is given.
        /// </summary>
        [Description("要货日期")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string REQUESTDATA { get { return this._REQUESTDATA; } set { this._REQUESTDATA = value; } }

        /// <summary>
        /// REQUESTTIME 要货时间
        /// </summary>
        private string _REQUESTTIME;
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("要货时间")]
        public string REQUESTTIME { get { return this._REQUESTTIME; } set { this._REQUESTTIME = value; } }

        /// <summary>
        /// REQUESTUSER 要货人
        /// </summary>
        private string _REQUESTUSER;
        [Description("要货人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string REQUESTUSER { get { return this._REQUESTUSER; } set { this._REQUESTUSER = value; } }

        /// <summary>
        /// ARRIVEDATE 到货日期
        /// </summary>
        private string _ARRIVEDATE;
        /// <summary>
        /// Arrival date and time follow the same pattern as the request pair, with input settings
        /// and a 100-wide sortable column.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("到货日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string ARRIVEDATE { get { return this._ARRIVEDATE; } set { this._ARRIVEDATE = value; } }

        /// <summary>
        /// ARRIVETIME 到货时间
        /// </summary>
        private string _ARRIVETIME;
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("到货时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string ARRIVETIME { get { return this._ARRIVETIME; } set { this._ARRIVETIME = value; } }

        /// <summary>
        /// PRINTDATE 打印日期
        /// </summary>
        private string _PRINTDATE;
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("打印日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        public string PRINTDATE { get { return this._PRINTDATE; } set { this._PRINTDATE = value; } }

        /// <summary>
        /// PRINTTIME 打印时间
        /// </summary>
        private string _PRINTTIME;
        /// <summary>
        /// The property is named PRINTTIME1 although its field is _PRINTTIME; only the property
        /// name is visible outside the class, so model binding and serialization use PRINTTIME1.
        /// </summary>
        [Description("打印时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string PRINTTIME1 { get { return this._PRINTTIME; } set { this._PRINTTIME = value; } }

        /// <summary>
        /// STATUS 打印状态
        /// </summary>
        private string _STATUS;
        /// <summary>
        /// Exposed as LOOKCARDPRINT over the _STATUS field; like PRINTUSER below, it has no
        /// HTMLInput, so neither member carries input limits or a required flag.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("打印状态")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string LOOKCARDPRINT { get { return this._STATUS; } set { this._STATUS = value; } }

        /// <summary>
        /// PRINTUSER 打印人
        /// </summary>
        private string _PRINTUSER;
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("打印人")]
        public string PRINTUSER { get { return this._PRINTUSER; } set { this._PRINTUSER = value; } }

        private string _REQUIREDATEBEGIN;
        /// <summary>
        /// REQUIREDATEBEGIN and REQUIREDATEEND use dateInput and have no DGColumn, so they are
        /// query inputs rather than grid columns; both stay strings, so the bounds are held as
        /// entered.
        /// </summary>
        [Description("要货日期")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.dateInput)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        public string REQUIREDATEBEGIN
        {
            get { return this._REQUIREDATEBEGIN; }
            set { this._REQUIREDATEBEGIN = value; }
        }

        private string _REQUIREDATEEND;
        /// <summary>
        /// The label is a lone tilde, so this input reads as the end of a from-to pair with
        /// REQUIREDATEBEGIN.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.dateInput)]
        [Description("～")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        public string REQUIREDATEEND
        {
            get { return this._REQUIREDATEEND; }
            set { this._REQUIREDATEEND = value; }
        }

        private string _CORPCODE;
        /// <summary>
        /// Input-only member with no grid column settings; CORPID and CORPNAME below are its
        /// companions without attributes.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [Description("要货地/仓库")]
        public string CORPCODE { get { return this._CORPCODE; } set { this._CORPCODE = value; } }

        private string _CORPID;
        public string CORPID { get { return this._CORPID; } set { this._CORPID = value; } }

        private string _CORPNAME;
        public string CORPNAME { get { return this._CORPNAME; } set { this._CORPNAME = value; } }

        /// <summary>
        /// IDS carries no attributes, so none of the form or grid settings apply to it.
        /// </summary>
        private string _IDS;
        public string IDS { get { return this._IDS; } set { this._IDS = value; } }
    }
}
