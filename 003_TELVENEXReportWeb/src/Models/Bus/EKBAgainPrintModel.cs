/*
 * Holds one row of re-print data as a flat set of string fields plus one integer quantity. Each
 * value is exposed through a get/set property that only stores and returns its backing field.
 * Attributes from the QMFrameWork.WebUI namespaces attach grid-column metadata, input-field
 * metadata and a display caption to most properties. The class never reads these attributes
 * itself, so whatever consumes them works by reflection on this type elsewhere. There is no shared
 * state between instances and no required call order: any property may be set or read at any time.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models.Bus
{

    /// <summary>
    /// Derives from QDGModel and adds no behavior of its own; every member here is a field-backed
    /// property, so any base-class handling comes from QDGModel or the framework, not from this
    /// class.
    /// </summary>
    public class EKBAgainPrintModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// The constructor never initializes the backing fields, so each string starts as null and
        /// the int starts as 0 until a setter runs.
        /// </summary>
        private string _PREPAIRFORMID;
        private string _OLDPREPAIRFORMID;
        private string _MATERIALNO;
        private string _MATERIALID;
        private string _MATERIALNAME;
        private string _WERKSNO;
        private string _WERKSID;
        private string _WERKSNAME;
        private string _PLACEDISNO;
        private string _PLACEDISID;
        private string _SENDPLACENO;
        private string _SENDPLACEID;
        private string _SENDPLACENAME;
        /// <summary>
        /// The only non-string field; a row that never sets it reports a quantity of 0 rather than
        /// null, so zero cannot be told apart from unset.
        /// </summary>
        private int _CONTENT;
        private string _STORAGEINDATE;
        private string _STORAGEINTIME;
        private string _STORAGEINUSER;
        private string _REQUESTDATA;
        private string _REQUESTTIME;
        private string _REQUESTUSER;
        private string _ARRIVEDATE;
        private string _ARRIVETIME;
        private string _PRINTDATE;
        private string _PRINTTIME1;
        private string _LOOKCARDPRINT;
        private string _PRINTUSER;
        /// <summary>
        /// These two back the start and end of a date-range input and are kept as raw strings; this
        /// class does no parsing and no ordering check between begin and end.
        /// </summary>
        private string _REQUIREDATEBEGIN;
        private string _REQUIREDATEEND;
        private string _CORPCODE;
        private string _CORPID;
        private string _CORPNAME;
        /// <summary>
        /// Plain string with no attributes on its property; this class does not interpret its
        /// content format anywhere.
        /// </summary>
        private string _IDS;

        /// <summary>
        /// Caption reads as generated barcode number. It is the only property with PrimaryKey =
        /// true in its DGColumn attribute, so it is the column any key-based use of this metadata
        /// would select; it is also frozen, like the next three properties.
        /// </summary>
        [InputType(inputType.textbox)]
        [DGColumn(PrimaryKey = true, frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("生成条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string PREPAIRFORMID
        {
            // Returns the field as stored; null comes back if nothing was assigned.
            get
            {
                return this._PREPAIRFORMID;
            }
            // The setter does not enforce the MaxLength = 36 or required = true declared above;
            // those values are metadata only, so a longer, empty or null string is stored
            // unchanged.
            set
            {
                this._PREPAIRFORMID = value;
            }
        }

        /// <summary>
        /// Caption reads as request barcode number; it sits beside PREPAIRFORMID but is declared
        /// with MaxLength 20 instead of 36, so the two barcode values have different length limits.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("要货条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.textbox)]
        public string OLDPREPAIRFORMID
        {
            get
            {
                return this._OLDPREPAIRFORMID;
            }
            set
            {
                this._OLDPREPAIRFORMID = value;
            }
        }

        /// <summary>
        /// Caption reads as part number. Only MATERIALNO carries grid and input metadata;
        /// MATERIALID and MATERIALNAME below hold related values with none, so they do not appear
        /// wherever the attributes drive display.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width = 155)]
        [InputType(inputType.textbox)]
        public string MATERIALNO
        {
            get
            {
                return this._MATERIALNO;
            }
            set
            {
                this._MATERIALNO = value;
            }
        }

        /// <summary>
        /// No attributes; a value-only companion to MATERIALNO, defaulting to null.
        /// </summary>
        public string MATERIALID
        {
            get
            {
                return this._MATERIALID;
            }
            set
            {
                this._MATERIALID = value;
            }
        }

        public string MATERIALNAME
        {
            get
            {
                return this._MATERIALNAME;
            }
            set
            {
                this._MATERIALNAME = value;
            }
        }

        /// <summary>
        /// Caption reads as factory, declared with MaxLength 7 and input Width 160; WERKSID and
        /// WERKSNAME follow the same pattern as the material trio, with metadata only on the NO
        /// property.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [InputType(inputType.textbox)]
        public string WERKSNO
        {
            get
            {
                return this._WERKSNO;
            }
            set
            {
                this._WERKSNO = value;
            }
        }

        /// <summary>
        /// Value-only companion to WERKSNO, with no grid or input metadata.
        /// </summary>
        public string WERKSID
        {
            get
            {
                return this._WERKSID;
            }
            set
            {
                this._WERKSID = value;
            }
        }

        public string WERKSNAME
        {
            get
            {
                return this._WERKSNAME;
            }
            set
            {
                this._WERKSNAME = value;
            }
        }

        /// <summary>
        /// Caption reads as request place. From here on DGColumn uses frozenColumns = false, so
        /// only the four properties above are marked frozen.
        /// </summary>
        [Description("要货地")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        [InputType(inputType.textbox)]
        public string PLACEDISNO
        {
            get
            {
                return this._PLACEDISNO;
            }
            set
            {
                this._PLACEDISNO = value;
            }
        }

        /// <summary>
        /// Companion to PLACEDISNO with no attributes; unlike the material, factory and send-place
        /// groups, there is no matching NAME property.
        /// </summary>
        public string PLACEDISID
        {
            get
            {
                return this._PLACEDISID;
            }
            set
            {
                this._PLACEDISID = value;
            }
        }

        /// <summary>
        /// Caption reads as shipping place, declared with the shortest MaxLength here, 3.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("发货地")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, Width = 155)]
        [InputType(inputType.textbox)]
        public string SENDPLACENO
        {
            get
            {
                return this._SENDPLACENO;
            }
            set
            {
                this._SENDPLACENO = value;
            }
        }

        /// <summary>
        /// SENDPLACEID and SENDPLACENAME carry no metadata, matching the ID/NAME pattern of the
        /// other groups.
        /// </summary>
        public string SENDPLACEID
        {
            get
            {
                return this._SENDPLACEID;
            }
            set
            {
                this._SENDPLACEID = value;
            }
        }

        public string SENDPLACENAME
        {
            get
            {
                return this._SENDPLACENAME;
            }
            set
            {
                this._SENDPLACENAME = value;
            }
        }

        /// <summary>
        /// Caption reads as quantity. CustomType = "number" marks the input as numeric, and the
        /// property itself is int; MaxLength 5 declares at most five characters, so 99999 is the
        /// largest value that fits.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 50, DataAlign = DataAlign.left)]
        [Description("数量")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5, CustomType = "number")]
        [InputType(inputType.textbox)]
        public int CONTENT
        {
            get
            {
                return this._CONTENT;
            }
            // Any int is stored, including negative values; there is no range check here.
            set
            {
                this._CONTENT = value;
            }
        }

        /// <summary>
        /// Caption reads as storage-in date. Dates and times in this class are strings, not
        /// DateTime, so their format is whatever the filling code supplies; sorting them as text
        /// only matches time order if that format is fixed-width, such as a zero-padded
        /// year-month-day form.
        /// </summary>
        [Description("入库日期")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string STORAGEINDATE
        {
            get
            {
                return this._STORAGEINDATE;
            }
            set
            {
                this._STORAGEINDATE = value;
            }
        }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("入库时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string STORAGEINTIME
        {
            get
            {
                return this._STORAGEINTIME;
            }
            set
            {
                this._STORAGEINTIME = value;
            }
        }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("入库人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string STORAGEINUSER
        {
            get
            {
                return this._STORAGEINUSER;
            }
            set
            {
                this._STORAGEINUSER = value;
            }
        }

        /// <summary>
        /// Caption reads as request date, the same caption REQUIREDATEBEGIN carries. Code binding
        /// to this property must use the name exactly as spelled, REQUESTDATA.
        /// </summary>
        [Description("要货日期")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string REQUESTDATA
        {
            get
            {
                return this._REQUESTDATA;
            }
            set
            {
                this._REQUESTDATA = value;
            }
        }

        [Description("要货时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string REQUESTTIME
        {
            get
            {
                return this._REQUESTTIME;
            }
            set
            {
                this._REQUESTTIME = value;
            }
        }

        [Description("要货人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string REQUESTUSER
        {
            get
            {
                return this._REQUESTUSER;
            }
            set
            {
                this._REQUESTUSER = value;
            }
        }

        /// <summary>
        /// Arrival date and time follow the same string-only pattern as the storage and request
        /// pairs.
        /// </summary>
        [Description("到货日期")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string ARRIVEDATE
        {
            get
            {
                return this._ARRIVEDATE;
            }
            set
            {
                this._ARRIVEDATE = value;
            }
        }

        [Description("到货时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string ARRIVETIME
        {
            get
            {
                return this._ARRIVETIME;
            }
            set
            {
                this._ARRIVETIME = value;
            }
        }

        /// <summary>
        /// Caption reads as print date; the matching time property is named PRINTTIME1 and must be
        /// referenced by that name.
        /// </summary>
        [Description("打印日期")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string PRINTDATE
        {
            get
            {
                return this._PRINTDATE;
            }
            set
            {
                this._PRINTDATE = value;
            }
        }

        [Description("打印时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textbox)]
        public string PRINTTIME1
        {
            get
            {
                return this._PRINTTIME1;
            }
            set
            {
                this._PRINTTIME1 = value;
            }
        }

        /// <summary>
        /// Caption reads as print status. This property and PRINTUSER have DGColumn and InputType
        /// but no HTMLInput attribute, so they carry no required or MaxLength metadata.
        /// </summary>
        [Description("打印状态")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.textbox)]
        public string LOOKCARDPRINT
        {
            get
            {
                return this._LOOKCARDPRINT;
            }
            set
            {
                this._LOOKCARDPRINT = value;
            }
        }

        [Description("打印人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.textbox)]
        public string PRINTUSER
        {
            get
            {
                return this._PRINTUSER;
            }
            set
            {
                this._PRINTUSER = value;
            }
        }

        /// <summary>
        /// Caption reads as request date. Together with REQUIREDATEEND, whose caption is only a
        /// tilde, it uses inputType.daterange and has no DGColumn. The pair therefore exists as
        /// range-input metadata, not as grid columns.
        /// </summary>
        [Description("要货日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [InputType(inputType.daterange)]
        public string REQUIREDATEBEGIN
        {
            get
            {
                return this._REQUIREDATEBEGIN;
            }
            set
            {
                this._REQUIREDATEBEGIN = value;
            }
        }

        /// <summary>
        /// End of the range begun by REQUIREDATEBEGIN; its tilde caption is meant to sit between
        /// the two inputs.
        /// </summary>
        [Description("～")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [InputType(inputType.daterange)]
        public string REQUIREDATEEND
        {
            get
            {
                return this._REQUIREDATEEND;
            }
            set
            {
                this._REQUIREDATEEND = value;
            }
        }

        /// <summary>
        /// Caption reads as request place / warehouse; this property has input metadata but no
        /// DGColumn. CORPID and CORPNAME below have no metadata at all.
        /// </summary>
        [Description("要货地/仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [InputType(inputType.textbox)]
        public string CORPCODE
        {
            get
            {
                return this._CORPCODE;
            }
            set
            {
                this._CORPCODE = value;
            }
        }

        public string CORPID
        {
            get
            {
                return this._CORPID;
            }
            set
            {
                this._CORPID = value;
            }
        }

        public string CORPNAME
        {
            get
            {
                return this._CORPNAME;
            }
            set
            {
                this._CORPNAME = value;
            }
        }

        /// <summary>
        /// No attributes; a string carried alongside the row data, null until set.
        /// </summary>
        public string IDS
        {
            get
            {
                return this._IDS;
            }
            set
            {
                this._IDS = value;
            }
        }

        /// <summary>
        /// Does nothing, so every field keeps its default value. A public parameterless constructor
        /// lets MVC model binding and reflection-based creation instantiate the type.
        /// </summary>
        public EKBAgainPrintModel()
        {
        }
    }
}
