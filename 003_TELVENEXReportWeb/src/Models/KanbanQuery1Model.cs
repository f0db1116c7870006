/*
 * Holds one set of kanban query values as plain get/set properties on top of KanbanQueryModel,
 * each backed by a private field and tagged with attributes that give its label text, grid column
 * width and alignment, input kind and input limits. No accessor validates, converts or derives
 * anything: a setter stores exactly what it receives and the getter hands it back unchanged. Every
 * property carries identical HTMLInput settings (not required, MaxLength 20, UpdateRead true), so
 * the columns differ only in label, DGColumn options and InputType. String values stay null and
 * the two int values stay 0 until set.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using TELVENEX.Report.Entity;


namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Adds the field set below to whatever KanbanQueryModel supplies; nothing inherited is
    /// overridden or touched here, so any shared query behaviour comes from the base class alone.
    /// </summary>
    public class KanbanQuery1Model : KanbanQueryModel
    {
        /// <summary>
        /// Backing field for MATHU, whose summary marks the column as the primary key; it is the
        /// only property whose DGColumn sets frozenColumns, so it is the one column flagged to stay
        /// fixed in the grid.
        /// </summary>
        private string _MATHU;
        /// <summary>
        /// 条码号 String nvarchar(20) PK
        /// </summary>
        [Description("条码号")]
        [DGColumn(Width = 100, frozenColumns = true)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string MATHU
        {
            get { return _MATHU; }
            set { _MATHU = value; }
        }
        private string _MATERIALNO;
        /// <summary>
        /// 零件号 String nvarchar(20) 
        /// </summary>
        [Description("零件号")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string MATERIALNO
        {
            get { return _MATERIALNO; }
            set { _MATERIALNO = value; }
        }
        /// <summary>
        /// DELIVERY_WERKS, CORPCODE, LINENO, SITE, BINNO, DELIVERY_SITE and GWQJH carry the same
        /// attribute set, width 100 with a text input, and differ only in their Description label,
        /// so resizing or limiting one column means editing that property's own attributes rather
        /// than a shared setting.
        /// </summary>
        private string _DELIVERY_WERKS;
        /// <summary>
        /// 工厂 String nvarchar(20) 
        /// </summary>
        [Description("工厂")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string DELIVERY_WERKS
        {
            get { return _DELIVERY_WERKS; }
            set { _DELIVERY_WERKS = value; }
        }
        private string _CORPCODE;
        /// <summary>
        /// 仓库 String nvarchar(20) 
        /// </summary>
        [Description("仓库")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string CORPCODE
        {
            get { return _CORPCODE; }
            set { _CORPCODE = value; }
        }
        private string _LINENO;
        /// <summary>
        /// 路线 String nvarchar(20) 
        /// </summary>
        [Description("路线")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string LINENO
        {
            get { return _LINENO; }
            set { _LINENO = value; }
        }
        private string _SITE;
        /// <summary>
        /// 工位 String nvarchar(20) 
        /// </summary>
        [Description("工位")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string SITE
        {
            get { return _SITE; }
            set { _SITE = value; }
        }
        private string _BINNO;
        /// <summary>
        /// 库位 String nvarchar(20) 
        /// </summary>
        [Description("库位")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string BINNO
        {
            get { return _BINNO; }
            set { _BINNO = value; }
        }
        private string _DELIVERY_SITE;
        /// <summary>
        /// 要货地 String nvarchar(20) 
        /// </summary>
        [Description("要货地")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string DELIVERY_SITE
        {
            get { return _DELIVERY_SITE; }
            set { _DELIVERY_SITE = value; }
        }
        private string _GWQJH;
        /// <summary>
        /// 工位器具 String nvarchar(20) 
        /// </summary>
        [Description("工位器具")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string GWQJH
        {
            get { return _GWQJH; }
            set { _GWQJH = value; }
        }
        /// <summary>
        /// Held as a string although its InputType is date; the setter does no parsing, so the
        /// value keeps whatever text format it arrives in, and null or empty input is stored as is
        /// rather than rejected.
        /// </summary>
        private string _REQUESTTIME;
        /// <summary>
        /// 要货时间 String nvarchar(20) 
        /// </summary>
        [Description("要货时间")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.date)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string REQUESTTIME
        {
            get { return _REQUESTTIME; }
            set { _REQUESTTIME = value; }
        }
        /// <summary>
        /// LIFNR_MAKE is labelled as the supplier and accepts any string; MaxLength 20 is the only
        /// limit declared on it, and it lives in the attribute, not in the setter, so code that
        /// assigns the property directly is not held to that length.
        /// </summary>
        private string _LIFNR_MAKE;
        /// <summary>
        /// 供应商 String nvarchar(20) 
        /// </summary>
        [Description("供应商")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string LIFNR_MAKE
        {
            get { return _LIFNR_MAKE; }
            set { _LIFNR_MAKE = value; }
        }
        /// <summary>
        /// As an int this property can never be null: an unset quantity reads as 0, so code using
        /// this model cannot tell an absent quantity from an explicit zero. It still carries
        /// MaxLength 20 like the text fields, while DataAlign.right sets it apart from them in the
        /// grid.
        /// </summary>
        private int _MATCOUNT;
        /// <summary>
        /// 数量 int
        /// </summary>
        [Description("数量")]
        [DGColumn(Width = 100, DataAlign = DataAlign.right)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public int MATCOUNT
        {
            get { return _MATCOUNT; }
            set { _MATCOUNT = value; }
        }
        private string _REQUESTUSER;
        /// <summary>
        /// 要货人 String nvarchar(20) 
        /// </summary>
        [Description("要货人")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string REQUESTUSER
        {
            get { return _REQUESTUSER; }
            set { _REQUESTUSER = value; }
        }
        /// <summary>
        /// UTENSILNO, EBELN, CARRIER and BATCH are further plain text columns with the shared
        /// attribute set; none is marked as a key, so duplicate values across rows are not
        /// prevented by anything in this class.
        /// </summary>
        private string _UTENSILNO;
        /// <summary>
        /// 包装型号 String nvarchar(20) 
        /// </summary>
        [Description("包装型号")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string UTENSILNO
        {
            get { return _UTENSILNO; }
            set { _UTENSILNO = value; }
        }
        private string _EBELN;
        /// <summary>
        /// 框架协议号 String nvarchar(20) 
        /// </summary>
        [Description("框架协议号")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string EBELN
        {
            get { return _EBELN; }
            set { _EBELN = value; }
        }
        private string _CARRIER;
        /// <summary>
        /// 承运商 String nvarchar(20) 
        /// </summary>
        [Description("承运商")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string CARRIER
        {
            get { return _CARRIER; }
            set { _CARRIER = value; }
        }
        private string _BATCH;
        /// <summary>
        /// 批次号 String nvarchar(20) 
        /// </summary>
        [Description("批次号")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string BATCH
        {
            get { return _BATCH; }
            set { _BATCH = value; }
        }
        /// <summary>
        /// The flag columns GRIND, GIIND and SPIND are centre-aligned like the date columns, and
        /// their values are free strings up to MaxLength 20, with no fixed set of allowed values
        /// checked here.
        /// </summary>
        private string _GRIND;
        /// <summary>
        /// 入库标识 String nvarchar(20) 
        /// </summary>
        [Description("入库标识")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string GRIND
        {
            get { return _GRIND; }
            set { _GRIND = value; }
        }
        /// <summary>
        /// The summary names DateTime, but the property is a string with a text input, unlike
        /// REQUESTTIME and OUTSTORAGEBINDATE, which use inputType.date; SDATE follows the same
        /// string-with-text-input pattern as this one.
        /// </summary>
        private string _STOCKINDATE;
        /// <summary>
        /// 入库日期 String nvarchar(20) DateTime
        /// </summary>
        [Description("入库日期")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string STOCKINDATE
        {
            get { return _STOCKINDATE; }
            set { _STOCKINDATE = value; }
        }
        private string _GIIND;
        /// <summary>
        /// 出库标识 String nvarchar(20) 
        /// </summary>
        [Description("出库标识")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string GIIND
        {
            get { return _GIIND; }
            set { _GIIND = value; }
        }
        /// <summary>
        /// Paired with GIIND as the outbound date; as with the other dates, any text or null passes
        /// through the setter untouched, so any ordering or range check on it has to parse the
        /// string first.
        /// </summary>
        private string _OUTSTORAGEBINDATE;
        /// <summary>
        /// 出库日期 String nvarchar(20) DateTime
        /// </summary>
        [Description("出库日期")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.date)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string OUTSTORAGEBINDATE
        {
            get { return _OUTSTORAGEBINDATE; }
            set { _OUTSTORAGEBINDATE = value; }
        }
        private string _SPIND;
        /// <summary>
        /// 特殊要货标识 String nvarchar(20) 
        /// </summary>
        [Description("特殊要货标识")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string SPIND
        {
            get { return _SPIND; }
            set { _SPIND = value; }
        }
        /// <summary>
        /// The only property using inputType.textarea, yet its HTMLInput still declares MaxLength
        /// 20 like every other field, so the larger input area does not carry a larger declared
        /// length.
        /// </summary>
        private string _SPREA;
        /// <summary>
        /// 特殊要货原因 String nvarchar(20) 
        /// </summary>
        [Description("特殊要货原因")]
        [DGColumn(Width = 100)]
        [InputType(inputType.textarea)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string SPREA
        {
            get { return _SPREA; }
            set { _SPREA = value; }
        }
        /// <summary>
        /// TPTMH, TPXH and TPSL form the pallet group, labelled as pallet barcode, pallet and
        /// pallet quantity; the first two are strings and the last an int, so only the count has a
        /// non-null default.
        /// </summary>
        private string _TPTMH;
        /// <summary>
        /// 托盘条码 String nvarchar(20) 
        /// </summary>
        [Description("托盘条码")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string TPTMH
        {
            get { return _TPTMH; }
            set { _TPTMH = value; }
        }
        private string _TPXH;
        /// <summary>
        /// 托盘 String nvarchar(20) 
        /// </summary>
        [Description("托盘")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string TPXH
        {
            get { return _TPXH; }
            set { _TPXH = value; }
        }
        /// <summary>
        /// Behaves like MATCOUNT: an int that defaults to 0 when never assigned and is
        /// right-aligned in its grid column, with MaxLength 20 declared even though the value is
        /// numeric.
        /// </summary>
        private int _TPSL;
        /// <summary>
        /// 托盘数量 int
        /// </summary>
        [Description("托盘数量")]
        [DGColumn(Width = 100, DataAlign = DataAlign.right)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public int TPSL
        {
            get { return _TPSL; }
            set { _TPSL = value; }
        }
        /// <summary>
        /// Scan stock-in date kept as a string with a text input; because no conversion happens,
        /// two values can only be compared reliably if whoever sets them uses one consistent date
        /// format.
        /// </summary>
        private string _SDATE;
        /// <summary>
        /// 扫描入库日期 String nvarchar(20) DateTime
        /// </summary>
        [Description("扫描入库日期")]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string SDATE
        {
            get { return _SDATE; }
            set { _SDATE = value; }
        }
        /// <summary>
        /// SMRK is the scan stock-in flag that goes with SDATE; unlike the other flag columns it
        /// sets no DataAlign, so its grid alignment is whatever DGColumn does by default.
        /// </summary>
        private string _SMRK;
        /// <summary>
        /// 扫描入库标识 String nvarchar(20) 
        /// </summary>
        [Description("扫描入库标识")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string SMRK
        {
            get { return _SMRK; }
            set { _SMRK = value; }
        }
        /// <summary>
        /// R3GRN and R3GIN are paired reference strings, labelled as the R3 stock-in and stock-out
        /// link numbers, each limited only by the declared MaxLength 20 and stored without any
        /// format check.
        /// </summary>
        private string _R3GRN;
        /// <summary>
        /// R3入库关联号 String nvarchar(20) 
        /// </summary>
        [Description("R3入库关联号")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string R3GRN
        {
            get { return _R3GRN; }
            set { _R3GRN = value; }
        }
        private string _R3GIN;
        /// <summary>
        /// R3出库关联号 String nvarchar(20) 
        /// </summary>
        [Description("R3出库关联号")]
        [DGColumn(Width = 100)]
        [InputType(inputType.text)]
        [HTMLInput(@required = false, MaxLength = 20, UpdateRead = true)]
        public string R3GIN
        {
            get { return _R3GIN; }
            set { _R3GIN = value; }
        }
    }
}
