/*
 * Holds one request record and its search fields as a flat set of string and int properties, each
 * backed by a private field that its getter and setter pass through unchanged. Most properties
 * carry attribute metadata: Description text, DGColumn grid settings, HTMLInput input rules and an
 * InputTypeAttribute. Code reading the attributes can lay out columns and inputs from this class,
 * while the class itself holds only data. No setter checks or converts anything, so required flags
 * and MaxLength values stay declared limits that this class never enforces.
 */
using System;

using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.BLL;
using TELVENEX.PLP.Entity;
using QMFrameWork.Log;
using System.Web.Mvc;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// Derives from QDGModel, and only the properties marked with DGColumn carry grid settings.
    /// Those are the thirteen from REQUESTID through LOOKCARDPRINT. Every property with an
    /// HTMLInput attribute sets required = true and UpdateRead = false.
    /// </summary>
    public class EKBHomemadeModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// Backing field for the record key, and null until set. REQUESTID is the only property
        /// marked PrimaryKey = true, and its DGColumn also sets Hidden = true. Code that looks for
        /// the key by attribute will therefore find just this one, and its MaxLength is 36.
        /// </summary>
        private string rEQUESTID;
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [Description("主键")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string REQUESTID
        {
            get
            { return this.rEQUESTID; }
            set
            {
                this.rEQUESTID = value;
            }
        }
        /// <summary>
        /// Generated barcode number, limited by MaxLength = 20. It is one of the grid columns
        /// marked frozenColumns = true, which holds for each DGColumn property from PREPAIRFORMNO
        /// through MATCOUNT.
        /// </summary>
        private string pREPAIRFORMNO;
        [Description("生成条码号")]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [DGColumn(Width = 150, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string PREPAIRFORMNO
        {
            get
            { return this.pREPAIRFORMNO; }
            set
            {
                this.pREPAIRFORMNO = value;
            }
        }
        /// <summary>
        /// Request barcode number, which uses the same 20-character limit, 150 width and frozen
        /// left-aligned column settings as PREPAIRFORMNO.
        /// </summary>
        private string mATHU;
        [Description("要货条码号")]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [DGColumn(Width = 150, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string MATHU
        {
            get
            { return this.mATHU; }
            set
            {
                this.mATHU = value;
            }
        }
        /// <summary>
        /// Part number with MaxLength = 18. MATERIALNO, MATERIALID and MATERIALNAME form a triple,
        /// and only the number property carries attributes. The id and name are plain values with
        /// no column or input metadata.
        /// </summary>
        private string mATERIALNO;
        [Description("零件号")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 18, Width = 155, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string MATERIALNO
        {
            get
            { return this.mATERIALNO; }
            set
            {
                this.mATERIALNO = value;
            }
        }
        /// <summary>
        /// Material id, kept with no attributes, so attribute-driven layout gives it neither a
        /// column nor an input.
        /// </summary>
        private string mATERIALID;
        public string MATERIALID
        {
            get
            { return this.mATERIALID; }
            set
            {
                this.mATERIALID = value;
            }
        }
        private string mATERIALNAME;
        public string MATERIALNAME
        {
            get
            { return this.mATERIALNAME; }
            set
            {
                this.mATERIALNAME = value;
            }
        }
        /// <summary>
        /// Plant code, limited by MaxLength = 7 with an input width of 160. Like the material
        /// triple, only WERKSNO is annotated, and WERKSID and WERKSNAME are plain companions.
        /// </summary>
        private string wERKSNO;
        [Description("工厂")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 7, Width = 160, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string WERKSNO
        {
            get
            { return this.wERKSNO; }
            set
            {
                this.wERKSNO = value;
            }
        }
        /// <summary>
        /// Plant id, an unannotated partner of WERKSNO.
        /// </summary>
        private string wERKSID;
        public string WERKSID
        {
            get
            { return this.wERKSID; }
            set
            {
                this.wERKSID = value;
            }
        }
        private string wERKSNAME;
        public string WERKSNAME
        {
            get
            { return this.wERKSNAME; }
            set
            {
                this.wERKSNAME = value;
            }
        }
        /// <summary>
        /// Request location code with MaxLength = 6. It has no Id or Name companion, unlike the
        /// ship-from location below.
        /// </summary>
        private string pLACEDISNO;
        [Description("要货地")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 6, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string PLACEDISNO
        {
            get
            { return this.pLACEDISNO; }
            set
            {
                this.pLACEDISNO = value;
            }
        }
        /// <summary>
        /// Ship-from location code with the shortest limit here, MaxLength = 3. SENDPLACEID and
        /// SENDPLACENAME follow it unannotated, in the same No/Id/Name pattern.
        /// </summary>
        private string sENDPLACENO;
        [Description("发货地")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 3, Width = 155, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string SENDPLACENO
        {
            get
            { return this.sENDPLACENO; }
            set
            {
                this.sENDPLACENO = value;
            }
        }
        /// <summary>
        /// Ship-from location id, with no attributes.
        /// </summary>
        private string sENDPLACEID;
        public string SENDPLACEID
        {
            get
            { return this.sENDPLACEID; }
            set
            {
                this.sENDPLACEID = value;
            }
        }
        private string sENDPLACENAME;
        public string SENDPLACENAME
        {
            get
            { return this.sENDPLACENAME; }
            set
            {
                this.sENDPLACENAME = value;
            }
        }
        /// <summary>
        /// Quantity, the only int property. It defaults to 0 rather than null when never set, and
        /// its column is the only one aligned right.
        /// </summary>
        private int mATCOUNT;
        [Description("数量")]
        [HTMLInput(required = true, MaxLength = 22, UpdateRead = false)]
        [DGColumn(Width = 50, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Right, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public int MATCOUNT
        {
            get
            { return this.mATCOUNT; }
            set
            {
                this.mATCOUNT = value;
            }
        }
        /// <summary>
        /// Request date, held as a string, so nothing here parses it or checks its format. From
        /// this column through LOOKCARDPRINT, the grid settings switch to frozenColumns = false,
        /// and none of these HTMLInput attributes give a MaxLength.
        /// </summary>
        private string rEQUESTDATA;
        [Description("要货日期")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string REQUESTDATA
        {
            get
            { return this.rEQUESTDATA; }
            set
            {
                this.rEQUESTDATA = value;
            }
        }
        private string rEQUESTTIME;
        [Description("要货时间")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string REQUESTTIME
        {
            get
            { return this.rEQUESTTIME; }
            set
            {
                this.rEQUESTTIME = value;
            }
        }
        /// <summary>
        /// Arrival date, a string like REQUESTDATA, with its time kept separately in ARRIVALTIME.
        /// </summary>
        private string aRRIVALDATA;
        [Description("到货日期")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string ARRIVALDATA
        {
            get
            { return this.aRRIVALDATA; }
            set
            {
                this.aRRIVALDATA = value;
            }
        }
        private string aRRIVALTIME;
        [Description("到货时间")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string ARRIVALTIME
        {
            get
            { return this.aRRIVALTIME; }
            set
            {
                this.aRRIVALTIME = value;
            }
        }
        /// <summary>
        /// Print status, kept as free text. No values are fixed here, so any string is stored as
        /// given.
        /// </summary>
        private string lOOKCARDPRINT;
        [Description("打印状态")]
        [DGColumn(Width = 100, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string LOOKCARDPRINT
        {
            get
            { return this.lOOKCARDPRINT; }
            set
            {
                this.lOOKCARDPRINT = value;
            }
        }
        /// <summary>
        /// Request location/warehouse code. It has an HTMLInput with MaxLength = 7 but no DGColumn,
        /// so it is an input only, not a grid column. CORPID and CORPNAME follow it unannotated.
        /// </summary>
        private string cORPCODE;
        [Description("要货地/仓库")]
        [HTMLInput(required = true, MaxLength = 7, Width = 160, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string CORPCODE
        {
            get
            { return this.cORPCODE; }
            set
            {
                this.cORPCODE = value;
            }
        }
        private string cORPID;
        public string CORPID
        {
            get
            { return this.cORPID; }
            set
            {
                this.cORPID = value;
            }
        }
        private string cORPNAME;
        public string CORPNAME
        {
            get
            { return this.cORPNAME; }
            set
            {
                this.cORPNAME = value;
            }
        }
        /// <summary>
        /// Start of a request-date range. It and REQUIREDATEEND are the only properties whose
        /// InputTypeAttribute is DATE rather than HIDDEN. MaxLength = 10 fits a date written as
        /// four-digit year, two-digit month and day with two separators, e.g. 10 characters.
        /// Nothing compares the start with the end, so a start later than the end is stored as
        /// given.
        /// </summary>
        private string rEQUIREDATEBEGIN;
        [Description("要货日期(起)")]
        [HTMLInput(required = true, MaxLength = 10, Width = 160, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.DATE)]
        public string REQUIREDATEBEGIN
        {
            get
            { return this.rEQUIREDATEBEGIN; }
            set
            {
                this.rEQUIREDATEBEGIN = value;
            }
        }
        /// <summary>
        /// End of the request-date range. It has the same DATE input and 10-character limit as
        /// REQUIREDATEBEGIN.
        /// </summary>
        private string rEQUIREDATEEND;
        [Description("要货日期(止)")]
        [HTMLInput(required = true, MaxLength = 10, Width = 160, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.DATE)]
        public string REQUIREDATEEND
        {
            get
            { return this.rEQUIREDATEEND; }
            set
            {
                this.rEQUIREDATEEND = value;
            }
        }
        /// <summary>
        /// Owning line key, with MaxLength = 36 like REQUESTID. This field and the workstation and
        /// bin keys below are hidden inputs with no grid column.
        /// </summary>
        private string lINEID;
        [Description("所属线路")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string LINEID
        {
            get
            { return this.lINEID; }
            set
            {
                this.lINEID = value;
            }
        }
        /// <summary>
        /// Workstation key, limited to 36 characters. The matching workstation number is the
        /// separate WORKSTATIONNO property at the end of the class.
        /// </summary>
        private string wORKSTATID;
        [Description("工位主键")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string WORKSTATID
        {
            get
            { return this.wORKSTATID; }
            set
            {
                this.wORKSTATID = value;
            }
        }
        /// <summary>
        /// Bin key with MaxLength = 36. Its companion BINNO carries no attributes at all.
        /// </summary>
        private string bINID;
        [Description("库位主键")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string BINID
        {
            get
            { return this.bINID; }
            set
            {
                this.bINID = value;
            }
        }
        /// <summary>
        /// Bin number, an unannotated partner of BINID.
        /// </summary>
        private string bINNO;
        public string BINNO
        {
            get
            { return this.bINNO; }
            set
            {
                this.bINNO = value;
            }
        }
        /// <summary>
        /// Workstation number, limited by MaxLength = 5. It is a hidden input with no grid column,
        /// and its key is held separately in WORKSTATID.
        /// </summary>
        private string wORKSTATIONNO;
        [Description("工位")]
        [HTMLInput(required = true, MaxLength = 5, UpdateRead = false)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.HIDDEN)]
        public string WORKSTATIONNO
        {
            get
            { return this.wORKSTATIONNO; }
            set
            {
                this.wORKSTATIONNO = value;
            }
        }
    }
}
