/*
 * Holds one row of the workstation-to-part relation for the web UI. Each public property wraps a
 * private field and carries attributes that set its grid column (hidden, frozen, sortable, width,
 * alignment, date format), its form input (required, max length, read-only on update, custom type,
 * combobox data URL) and its caption. Most entities appear as an ID, a code or number, and often a
 * name. The ID properties are declared hidden in the grid, and the code or number properties are
 * the visible columns. The class derives from QDGModel and adds no logic, so values pass straight
 * through the getters and setters.
 */
using System;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
namespace TELVENEX.MD.Web.Models.Dict
{ /// <summary>
  /// 工位和零件关系
  /// </summary>
    public class MatstorageBinstationModel : QDGModel
    {        
        #region Model        

        /// <summary>
        /// Backing fields, one for each property of the Model region. Until a setter runs, the
        /// string fields are null, the int fields are 0 and the DateTime fields are
        /// DateTime.MinValue.
        /// </summary>
        private string _workstatid;
        private string _workstationno;
        private string _werksid;
        private string _werksno;
        private string _werksname;
        private string _corpid;
        private string _corpname;
        private string _corpcode;
        private string _lineid;
        private string _lineno;
        private string _linename;
        private int _orderindex;
        private string _materialid;
        private string _materialno;
        private string _materialname;
        private string _cargotypeid;
        private string _cargotypelevel;
        private string _cargotypecode;
        private int _layerofhigh;
        private string _cargotype;
        private string _areaid;
        private string _areacode;
        private string _areaname;
        private int _consumetime;
        private string _sxwz;
        private string _flgdel;
        private string _createuser;
        private string _createuserid;
        private DateTime _createdate;
        private string _updateuser;
        private DateTime _updatedate;
        private string _msid;
        private string _mwid;
        /// <summary>
        /// IsIdentity
        /// </summary>    
        [Description("")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.label)]
        public string WORKSTATID
        {
            // This is one of two properties flagged PrimaryKey in their grid attributes; the other
            // is MSID further down. It is hidden in the grid and required on input.
            get { return _workstatid; }
            set { _workstatid = value; }
        }
        /// <summary>
        /// Visible, frozen column showing the workstation number, the counterpart of the hidden
        /// WORKSTATID. Unlike that ID, it has UpdateRead set to true, and it uses the WORKSTATION
        /// custom type with MaxLength 5.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工位")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 5, CustomType = "WORKSTATION")]
        [InputType(inputType.label)]
        public string WORKSTATIONNO
        {
            get { return _workstationno; }
            set { _workstationno = value; }
        }
        /// <summary>
        /// Hidden factory key. WERKSNO and WERKSNAME below name the same combobox data URL, so all
        /// three factory inputs draw on one source.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.combobox)]
        public string WERKSID
        {
            get { return _werksid; }
            set { _werksid = value; }
        }
        /// <summary>
        /// Visible, frozen factory number column with UpdateRead set to true, while the hidden
        /// factory ID it pairs with has it set to false.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 4, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.combobox)]
        public string WERKSNO
        {
            get { return _werksno; }
            set { _werksno = value; }
        }
        /// <summary>
        /// Carries HTMLInput and a caption but no DGColumn attribute, unlike the factory ID and
        /// number around it.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("工厂名称")]
        [InputType(inputType.combobox)]
        public string WERKSNAME
        {
            get { return _werksname; }
            set { _werksname = value; }
        }
        /// <summary>
        /// Hidden warehouse key. It is required with MaxLength 4, while the visible CORPCODE below
        /// is optional with MaxLength 36.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.combobox)]
        public string CORPID
        {
            get { return _corpid; }
            set { _corpid = value; }
        }
        /// <summary>
        /// Warehouse name, with no DGColumn attribute and no required setting in its HTMLInput.
        /// </summary>
        [Description("仓库名称")]
        [HTMLInput(UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.combobox)]
        public string CORPNAME
        {
            get { return _corpname; }
            set { _corpname = value; }
        }
        /// <summary>
        /// Visible, frozen warehouse code column, paired with the hidden CORPID and fed by the same
        /// warehouse combobox URL.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.combobox)]
        public string CORPCODE
        {
            get { return _corpcode; }
            set { _corpcode = value; }
        }
        /// <summary>
        /// Hidden route key. It is declared as a label input, while LINENO and LINENAME below are
        /// comboboxes.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("路线")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.label)]
        public string LINEID
        {
            get { return _lineid; }
            set { _lineid = value; }
        }
        /// <summary>
        /// Visible, frozen route number column with MaxLength 3 and the NOCHS custom type used by
        /// the other code columns.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("路线")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.combobox)]
        public string LINENO
        {
            get { return _lineno; }
            set { _lineno = value; }
        }
        /// <summary>
        /// Route name, required on input but given no grid column attribute.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [Description("路线名称")]
        [InputType(inputType.combobox)]
        public string LINENAME
        {
            get { return _linename; }
            set { _linename = value; }
        }
        /// <summary>
        /// Workstation order along the route, shown centred. Being an int, an unset order and an
        /// explicit 0 cannot be told apart.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 2, CustomType = "number")]
        [Description("工位顺序")]
        [InputType(inputType.label)]
        public int ORDERINDEX
        {
            get { return _orderindex; }
            set { _orderindex = value; }
        }
        /// <summary>
        /// Hidden, required part key, paired with the visible MATERIALNO below under the same
        /// caption.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [Description("零件号")]
        [InputType(inputType.label)]
        public string MATERIALID
        {
            get { return _materialid; }
            set { _materialid = value; }
        }
        /// <summary>
        /// Visible part number column with a 150-wide input, MaxLength 18 and the NOCHS custom
        /// type.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = false, Width = 150, MaxLength = 18, CustomType = "NOCHS")]
        [Description("零件号")]
        [InputType(inputType.label)]
        public string MATERIALNO
        {
            get { return _materialno; }
            set { _materialno = value; }
        }
        /// <summary>
        /// Part name, hidden in the grid but required on input.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [Description("零件名称")]
        [InputType(inputType.label)]
        public string MATERIALNAME
        {
            get { return _materialname; }
            set { _materialname = value; }
        }
        /// <summary>
        /// Hidden cargo type key. It has frozenColumns set to true, but Hidden is also true.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = true, Sortable = true, Width = 36, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("货位类型")]
        [InputType(inputType.label)]
        public string CARGOTYPEID
        {
            get { return _cargotypeid; }
            set { _cargotypeid = value; }
        }
        /// <summary>
        /// Caption marks this as a priority, yet the value is kept as a string with MaxLength 200
        /// rather than as a number.
        /// </summary>
        [DGColumn(Hidden = true, Sortable = true, Width = 200, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 200)]
        [Description("优先级")]
        [InputType(inputType.label)]
        public string CARGOTYPELEVEL
        {
            get { return _cargotypelevel; }
            set { _cargotypelevel = value; }
        }
        /// <summary>
        /// Visible cargo type code column. It is the only one of the three properties sharing the
        /// cargo type caption with UpdateRead set to true.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = true, MaxLength = 20, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [Description("货位类型")]
        [InputType(inputType.combobox)]
        public string CARGOTYPECODE
        {
            get { return _cargotypecode; }
            set { _cargotypecode = value; }
        }
        /// <summary>
        /// Storage capacity, shown centred and not required on input. Being an int, it reads 0 when
        /// never set.
        /// </summary>
        [DGColumn(Hidden = false, frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, MaxLength = 2, CustomType = "number")]
        [Description("库位能力")]
        [InputType(inputType.label)]
        public int LAYEROFHIGH
        {
            get { return _layerofhigh; }
            set { _layerofhigh = value; }
        }
        /// <summary>
        /// Third property under the cargo type caption, alongside CARGOTYPEID and CARGOTYPECODE. It
        /// is hidden in the grid and required on input.
        /// </summary>
        [DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("货位类型")]
        [InputType(inputType.combobox)]
        public string CARGOTYPE
        {
            get { return _cargotype; }
            set { _cargotype = value; }
        }
        /// <summary>
        /// Hidden area key, required on input with MaxLength 36.
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("区域")]
        [InputType(inputType.combobox)]
        public string AREAID
        {
            get { return _areaid; }
            set { _areaid = value; }
        }
        /// <summary>
        /// Visible area code column with UpdateRead set to true and MaxLength 10.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = true, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [Description("区域")]
        [InputType(inputType.combobox)]
        public string AREACODE
        {
            get { return _areacode; }
            set { _areacode = value; }
        }
        /// <summary>
        /// Area name with UpdateRead set to true and required on input, but no grid column
        /// attribute.
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("区域名称")]
        [InputType(inputType.combobox)]
        public string AREANAME
        {
            get { return _areaname; }
            set { _areaname = value; }
        }
        /// <summary>
        /// Consumption time, shown centred with the number custom type and MaxLength 3. It reads 0
        /// when never set.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [Description("消耗时间")]
        [HTMLInput(UpdateRead = false, MaxLength = 3, CustomType = "number")]
        [InputType(inputType.label)]
        public int CONSUMETIME
        {
            get { return _consumetime; }
            set { _consumetime = value; }
        }
        /// <summary>
        /// Visible column for the on-line position, entered as a label input with the NOCHS custom
        /// type and MaxLength 12.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("上线位置")]
        [HTMLInput(UpdateRead = false, MaxLength = 12, CustomType = "NOCHS")]
        [InputType(inputType.label)]
        public string SXWZ
        {
            get { return _sxwz; }
            set { _sxwz = value; }
        }
        /// <summary>
        /// Deletion flag kept as a single-character string. It is required on input and has no grid
        /// column attribute.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [Description("删除标识")]
        [InputType(inputType.label)]
        public string FLGDEL
        {
            get { return _flgdel; }
            set { _flgdel = value; }
        }
        /// <summary>
        /// Visible creator column, required on input with MaxLength 36.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("创建人")]
        [InputType(inputType.label)]
        public string CREATEUSER
        {
            get { return _createuser; }
            set { _createuser = value; }
        }

        /// <summary>
        /// Unlike the other Model-region properties, carries no grid, input or caption attribute at
        /// all.
        /// </summary>
        public string CREATEUSERID
        {
            get { return _createuserid; }
            set { _createuserid = value; }
        }
        /// <summary>
        /// Creation time as a non-nullable DateTime, shown right-aligned with the date format given
        /// here. It holds DateTime.MinValue when never set.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [Description("创建时间")]
        [InputType(inputType.label)]
        public DateTime CREATEDATE
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        /// <summary>
        /// Visible updater column with the same settings as CREATEUSER.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("更新人")]
        [InputType(inputType.label)]
        public string UPDATEUSER
        {
            get { return _updateuser; }
            set { _updateuser = value; }
        }
        /// <summary>
        /// Update time, formatted like CREATEDATE. It also reads DateTime.MinValue when never
        /// assigned.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [Description("更新时间")]
        [InputType(inputType.label)]
        public DateTime UPDATEDATE
        {
            get { return _updatedate; }
            set { _updatedate = value; }
        }
        /// <summary>
        /// IsIdentity
        /// </summary>    
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("零件与库位类型关系")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.label)]
        public string MSID
        {
            // Second property flagged PrimaryKey, hidden in the grid. Its caption names the
            // relation between part and storage location type.
            get { return _msid; }
            set { _msid = value; }
        }
        /// <summary>
        /// Hidden in the grid and not key-flagged. Its caption names the relation between
        /// workstation and part.
        /// </summary>
        [DGColumn(Hidden = true, Sortable = true, Width = 36, DataAlign = DataAlign.left)]
        [Description("工位与零件关系")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.label)]
        public string MWID
        {
            get { return _mwid; }
            set { _mwid = value; }
        }

        /// <summary>
        /// Auto-properties with no attributes and no backing field. Nothing in this class fills,
        /// splits or checks them, so their content depends entirely on the code that sets them.
        /// </summary>
        public string MatNoList { get; set; }
        public string HidMATHU { get; set; }//用于修改
        public string HidMATERIALNO { get; set;}//用于修改
        #endregion Model

      
    }
}
