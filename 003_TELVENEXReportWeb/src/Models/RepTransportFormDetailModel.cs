/*
 * Holds one detail row of a transport form as plain string properties on a QDGModel subclass. Each
 * displayed field carries attributes giving a label, input settings and grid column settings.
 * Values pass through the setters unchanged, so nothing here formats, trims or checks them; any
 * such handling, and how the attribute arguments are read, rests with QDGModel and the QMFrameWork
 * attribute types. The class keeps no shared state and needs no call order: any property can be
 * set or read at any time, and an unset one stays null.
 */
using TELVENEX.Common.Web;
using QMFrameWork.Common;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DevModel;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Every property is typed string, the date and time ones included, so nothing in this class
    /// parses or compares values as dates or numbers.
    /// </summary>
    public class RepTransportFormDetailModel : QDGModel
    {
        /// <summary>
        /// The empty constructor leaves all backing fields null until a setter runs.
        /// </summary>
        public RepTransportFormDetailModel()
        {
        }

		
        /// <summary>
        /// The waybill number is the only column here set with Hidden = true, so it can be carried
        /// in the row without being shown as a column.
        /// </summary>
        private string _transportFormNo;
        [Description("运单号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150,Hidden=true, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string TRANSPORTFORMNO
        {
            get { return _transportFormNo; }
            set
            {
                _transportFormNo = value;
            }
        }


		
        /// <summary>
        /// MS is the only property with no attributes at all, so this class gives it no label,
        /// input or column settings.
        /// </summary>
        private string _ms;
        public string MS
        {
            get { return _ms; }
            set
            {
                _ms = value;
            }
        }


		
        /// <summary>
        /// Barcode number is frozen like the waybill number above; these two are the only
        /// properties with frozenColumns = true, and both are 150 wide.
        /// </summary>
        private string _fromNumber;
        [Description("条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150,Hidden=false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string FROMNUMBER
        {
            get { return _fromNumber; }
            set
            {
                _fromNumber = value;
            }
        }


		
        /// <summary>
        /// Status is held as free text rather than a bool, so whatever value is set is kept
        /// verbatim.
        /// </summary>
        private string _isOk;
        [Description("状态")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100,Hidden=false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string ISOK
        {
            get { return _isOk; }
            set
            {
                _isOk = value;
            }
        }


		
        private string _materialNo;
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100,Hidden=false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string MATERIALNO
        {
            get { return _materialNo; }
            set
            {
                _materialNo = value;
            }
        }


		
        private string _placeDisNo;
        [Description("要货地")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100,Hidden=false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string PLACEDISNO
        {
            get { return _placeDisNo; }
            set
            {
                _placeDisNo = value;
            }
        }


		
        /// <summary>
        /// LIFNR and the three properties after it use TextInputDictionary instead of TextInput and
        /// leave Hidden unset, unlike the fields above.
        /// </summary>
        private string _lifnr;
        [Description("承运商")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInputDictionary)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string LIFNR
        {
            get { return _lifnr; }
            set
            {
                _lifnr = value;
            }
        }


		
        /// <summary>
        /// RFID allows MaxLength 10, below the 18 used by most other fields.
        /// </summary>
        private string _rfid;
        [Description("RFID")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(QMFrameWork.WebUI.inputType.TextInputDictionary)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string RFID
        {
            get { return _rfid; }
            set
            {
                _rfid = value;
            }
        }


		
        /// <summary>
        /// Factory-entry date and time are each capped at MaxLength 4 and stored as separate
        /// strings, so combining them into one moment is left to the reader of the row.
        /// </summary>
        private string _zinFawDate;
        [Description("入厂日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(QMFrameWork.WebUI.inputType.TextInputDictionary)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string ZIN_FAW_DATE
        {
            get { return _zinFawDate; }
            set
            {
                _zinFawDate = value;
            }
        }


		
        private string _zinFawTime;
        [Description("入厂时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(QMFrameWork.WebUI.inputType.TextInputDictionary)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string ZIN_FAW_TIME
        {
            get { return _zinFawTime; }
            set
            {
                _zinFawTime = value;
            }
        }


		
        /// <summary>
        /// INDATE is also a string but uses MaxLength 18 and plain TextInput, unlike the two
        /// factory-entry fields above.
        /// </summary>
        private string _inDate;
        [Description("入库时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150,Hidden=false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string INDATE
        {
            get { return _inDate; }
            set
            {
                _inDate = value;
            }
        }


		
        /// <summary>
        /// INUSER leaves Hidden unset like the dictionary fields but uses plain TextInput.
        /// </summary>
        private string _inUser;
        [Description("入库人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(QMFrameWork.WebUI.inputType.TextInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string INUSER
        {
            get { return _inUser; }
            set
            {
                _inUser = value;
            }
        }


    }
}
