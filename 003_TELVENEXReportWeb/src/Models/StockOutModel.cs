/*
 * Holds one stock-out record for a web report as a flat set of string properties plus one integer
 * quantity. Each property is tagged with framework attributes that give its label, column
 * settings, input kind and length limits. Every accessor only reads or writes its backing field,
 * so nothing is checked, trimmed or converted here, and null or empty values pass through
 * unchanged. Warehouse, factory and route each appear as an ID, code and name triple sharing one
 * label, with Hidden = false set only on the code or number member.
 */
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Extends QDGModel and adds only field-backed properties, with no constructor or methods of
    /// its own; every field starts at its default, which is null for the strings and 0 for
    /// MATCOUNT.
    /// </summary>
    public   class StockOutModel : QDGModel
    {

        private string _id;

        /// <summary>
        /// Record key: the only property marked PrimaryKey = true, also frozen and hidden, with a
        /// 36-character limit that matches the other ID-style members.
        /// </summary>
        [Description("ID")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, PrimaryKey = true, DataAlign = DataAlign.center,Hidden=true)]
        [InputType(inputType.hidden)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _stockInfoId;

        /// <summary>
        /// Inventory primary key, a 36-character hidden value that ties this stock-out row to a
        /// stock record.
        /// </summary>
        [Description("库存主键")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        [InputType(inputType.hidden)]
        public string STOCKINFOID
        {
            get { return _stockInfoId; }
            set { _stockInfoId = value; }
        }
        private string _matHu;

        /// <summary>
        /// Barcode number: visible and frozen, unlike the hidden frozen ID and LINEID columns, with
        /// a 20-character limit.
        /// </summary>
        [Description("条码号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 20)]
        [InputType(inputType.hidden)]
        public string MATHU
        {
            get { return _matHu; }
            set { _matHu = value; }
        }
        private string _materialNo;

        /// <summary>
        /// The visible part number, limited to 18 characters; MATERIALID below carries the same
        /// label but is hidden.
        /// </summary>
        [Description("零件号")]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 18)]
        [InputType(inputType.hidden)]
        public string MATERIALNO
        {
            get { return _materialNo; }
            set { _materialNo = value; }
        }
        private string _materialId;

        /// <summary>
        /// Shares the part-number label with MATERIALNO, so the two are told apart only by the
        /// property name and by Hidden = true here.
        /// </summary>
        [Description("零件号")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center,Hidden=true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 18)]
        [InputType(inputType.hidden)]
        public string MATERIALID
        {
            get { return _materialId; }
            set { _materialId = value; }
        }
        private string _hidMat;


        /// <summary>
        /// Carries no attributes, so it gets no label, column or input settings from this class,
        /// unlike the tagged properties.
        /// </summary>
        public string HidMat
        {
            get { return _hidMat; }
            set { _hidMat = value; }
        }
        private string _materialName;

        /// <summary>
        /// Part name: hidden, with the same 18-character limit as the part number.
        /// </summary>
        [Description("零件名称")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 18)]
        [InputType(inputType.hidden)]
        public string MATERIALNAME
        {
            get { return _materialName; }
            set { _materialName = value; }
        }
        private string _corpId;

        /// <summary>
        /// Warehouse ID, the only property with a JsonUtl, which points its combobox input at the
        /// dictionary route for corp data; its column is hidden and only 36 wide.
        /// </summary>
        [Description("仓库")]
        [DGColumn(Sortable = true, Width = 36, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36,JsonUtl="/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.combobox)]
        public string CORPID
        {
            get { return _corpId; }
            set { _corpId = value; }
        }
        private string _corpCode;

        /// <summary>
        /// Warehouse code, the visible member of the warehouse triple, limited to 4 characters.
        /// </summary>
        [Description("仓库")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 4)]
        [InputType(inputType.hidden)]
        public string CORPCODE
        {
            get { return _corpCode; }
            set { _corpCode = value; }
        }
        private string _corpName;
        /// <summary>
        /// Warehouse name: hidden despite a 500-wide column setting, and capped at 4 characters
        /// like the code.
        /// </summary>
        [Description("仓库")]
        [DGColumn(Sortable = true, Width = 500, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 4)]
        [InputType(inputType.hidden)]
        public string CORPNAME
        {
            get { return _corpName; }
            set { _corpName = value; }
        }
        private string _werksId;

        /// <summary>
        /// Factory ID, marked as a combobox input like CORPID but with no JsonUtl given here.
        /// </summary>
        [Description("工厂")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        [InputType(inputType.combobox)]
        public string WERKSID
        {
            get { return _werksId; }
            set { _werksId = value; }
        }
        private string _werksNo;

        /// <summary>
        /// Factory number, the visible member of the factory triple, limited to 4 characters.
        /// </summary>
        [Description("工厂")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 4)]
        [InputType(inputType.hidden)]
        public string WERKSNO
        {
            get { return _werksNo; }
            set { _werksNo = value; }
        }
        private string _werksName;

        /// <summary>
        /// Factory name: hidden, with the same 4-character limit as the factory number.
        /// </summary>
        [Description("工厂")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 4)]
        [InputType(inputType.hidden)]
        public string WERKSNAME
        {
            get { return _werksName; }
            set { _werksName = value; }
        }
        private string _lineId;

        /// <summary>
        /// Route ID: hidden, yet flagged frozenColumns = true like ID and MATHU.
        /// </summary>
        [Description("路线")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        [InputType(inputType.hidden)]
        public string LINEID
        {
            get { return _lineId; }
            set { _lineId = value; }
        }
        private string _lineNo;

        /// <summary>
        /// Route number, the visible member of the route triple, limited to 3 characters.
        /// </summary>
        [Description("路线")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 3)]
        [InputType(inputType.hidden)]
        public string LINENO
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }
        private string _lineName;

        /// <summary>
        /// Route name: hidden, with the same 3-character limit as the route number.
        /// </summary>
        [Description("路线")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 3)]
        [InputType(inputType.hidden)]
        public string LINENAME
        {
            get { return _lineName; }
            set { _lineName = value; }
        }
        private string _batch;
        /// <summary>
        /// Batch number: visible, up to 10 characters.
        /// </summary>
        [Description("批次号")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 10)]
        [InputType(inputType.hidden)]
        public string BATCH
        {
            get { return _batch; }
            set { _batch = value; }
        }
        private string _lifnrMake;

        /// <summary>
        /// Supplier: visible, up to 10 characters.
        /// </summary>
        [Description("供应商")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 10)]
        [InputType(inputType.hidden)]
        public string LIFNR_MAKE
        {
            get { return _lifnrMake; }
            set { _lifnrMake = value; }
        }
        /// <summary>
        /// The only non-string field, so an unset quantity reads as 0 rather than null.
        /// </summary>
        private int _matCount;

        /// <summary>
        /// Part quantity: visible, and the only numeric property; its MaxLength of 22 sits on an
        /// int.
        /// </summary>
        [Description("零件数量")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 22)]
        [InputType(inputType.hidden)]
        public int MATCOUNT
        {
            get { return _matCount; }
            set { _matCount = value; }
        }
        private string _workstationNo;

        /// <summary>
        /// Workstation: visible, up to 10 characters.
        /// </summary>
        [Description("工位")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 10)]
        [InputType(inputType.hidden)]
        public string WORKSTATIONNO
        {
            get { return _workstationNo; }
            set { _workstationNo = value; }
        }
        private string _newBinId;

        /// <summary>
        /// Storage-bin ID: hidden, with the 36-character ID limit; NEWBINNO holds the visible bin
        /// number.
        /// </summary>
        [Description("库位ID")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        [InputType(inputType.hidden)]
        public string NEWBINID
        {
            get { return _newBinId; }
            set { _newBinId = value; }
        }
        private string _newBinNo;

        /// <summary>
        /// Storage bin number shown in the list, up to 10 characters.
        /// </summary>
        [Description("库位")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 10)]
        [InputType(inputType.hidden)]
        public string NEWBINNO
        {
            get { return _newBinNo; }
            set { _newBinNo = value; }
        }
        private string _dynamicStatus;

        /// <summary>
        /// Dynamic type, a one-character hidden value; no allowed values are enforced here.
        /// </summary>
        [Description("动态类型")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 1)]
        [InputType(inputType.hidden)]
        public string DYNAMICSTATUS
        {
            get { return _dynamicStatus; }
            set { _dynamicStatus = value; }
        }
        private string _createUser;

        /// <summary>
        /// Stock-out person as a 36-character hidden value; CREATEUSERNO below carries the same
        /// label and is the visible one.
        /// </summary>
        [Description("出库人")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        [InputType(inputType.hidden)]
        public string CREATEUSER
        {
            get { return _createUser; }
            set { _createUser = value; }
        }
        private string _createUserNo;

        /// <summary>
        /// Visible stock-out person number, up to 15 characters.
        /// </summary>
        [Description("出库人")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 15)]
        [InputType(inputType.hidden)]
        public string CREATEUSERNO
        {
            get { return _createUserNo; }
            set { _createUserNo = value; }
        }
        private string _createDateBegin;
        /// <summary>
        /// Start of a stock-out time pair that shares its label with CREATEDATE. It uses a datehour
        /// input with HTMLInput Width = 151 and a hidden column. As a string, it keeps whatever
        /// date text it is given without parsing.
        /// </summary>
        [Description("出库时间")]

        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 7,Width = 151)]
        [InputType(inputType.datehour)]
        public string CREATEDATEBEGIN
        {
            get { return _createDateBegin; }
            set { _createDateBegin = value; }
        }
        private string _createDateEnd;

        /// <summary>
        /// End of the stock-out time pair, configured the same way as CREATEDATEBEGIN.
        /// </summary>
        [Description("出库时间")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 7, Width = 151)]
        [InputType(inputType.datehour)]
        public string CREATEDATEEND
        {
            get { return _createDateEnd; }
            set { _createDateEnd = value; }
        }
        private string _createDate;

        /// <summary>
        /// The visible stock-out time, held as a string with a datehour input and a 150-wide
        /// column.
        /// </summary>
        [Description("出库时间")]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 7)]
        [InputType(inputType.datehour)]
        public string CREATEDATE
        {
            get { return _createDate; }
            set { _createDate = value; }
        }
        private string _opUser;

        /// <summary>
        /// Operator: hidden, 36 characters, kept separate from the stock-out person fields.
        /// </summary>
        [Description("操作人")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 36)]
        [InputType(inputType.hidden)]
        public string OPUSER
        {
            get { return _opUser; }
            set { _opUser = value; }
        }
        private string _firstInFlag;

        /// <summary>
        /// Like HidMat, a plain untagged string with no label, column or input settings.
        /// </summary>
        public string FirstInFlag
        {
            get { return _firstInFlag; }
            set { _firstInFlag = value; }
        }
    }
}
