/*
 * Holds one row of the material lower/upper stock limit table as a data-transfer object derived
 * from QDGModel. Every value lives in a private field behind a get/set property that does no
 * checking, conversion or cross-field work. QMFrameWork.WebUI attributes on each property supply a
 * Description label, HTMLInput and InputType input settings and, on some properties, DGColumn grid
 * settings. Factory, warehouse and line are each held as an id, a code or number, and a name. On
 * the grid side, factory and line show the code or number and mark the id column Hidden. Three
 * properties and two public fields carry no attributes at all.
 */
using System;
using System.Web;

namespace TELVENEX.MD.Web.Models.Dict
{
    using System;
    using System.Web.Mvc.Html;
    using QMFrameWork.WebUI;
    using QMFrameWork.WebUI.Attribute;

    /// <summary>
    /// 物料上下限表数据传输实体类
    /// </summary>
    public class MatLowerUpperModel : QDGModel
    {
        #region Model
        /// <summary>
        /// Backing fields follow C# defaults until a setter runs: strings start as null, the three
        /// int counts start at 0 and the DateTime values start at DateTime.MinValue.
        /// </summary>
        private string _matluid;
        /// <summary>
        /// Factory, warehouse and line are each kept in separate id, code/number and name fields,
        /// and nothing here derives one from another, so they agree only if whoever fills the model
        /// sets all of them together.
        /// </summary>
        private string _werksid;
        private string _werksno;
        private string _werksname;
        private string _corpid;
        private string _corpname;
        private string _corpcode;
        private string _lineid;
        private string _lineno;
        private string _linename;
        private string _materialid;
        private string _materialno;
        private string _materialname;
        /// <summary>
        /// The lower and upper counts are independent ints, and no code in this class keeps the
        /// lower value at or below the upper one.
        /// </summary>
        private int _lowernumber;
        private int _uppernumber;
        /// <summary>
        /// The two alert flags are plain strings; apart from the input MaxLength of 1, this class
        /// does not limit which characters they hold.
        /// </summary>
        private string _loweralertflag;
        private string _upperalertflag;
        /// <summary>
        /// The cache-area trigger count is a third threshold with no link in this class to the
        /// lower or upper values.
        /// </summary>
        private int _cachelownumber;
        /// <summary>
        /// ALERTTIME, CREATEDATE and UPDATEDATE are non-nullable DateTime, so an unset time reads
        /// back as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _alerttime;
        private string _flgdel;
        private string _createuser;
        private DateTime _createdate;
        private string _updateuser;
        /// <summary>
        /// _createusername sits among the update fields but backs CREATEUSERNAME, one of the
        /// properties with no attributes.
        /// </summary>
        private string _createusername;
        private DateTime _updatedate;
        private string _hidmathu;
        private string _hidmaterialno;

        [DGColumn(PrimaryKey = true, Hidden = true), Description(""), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string MATLUID
        {
            // Row key, marked PrimaryKey and Hidden. Unlike the visible columns, it sets no Width,
            // Sortable or frozen options.
            set { _matluid = value; }
            get { return _matluid; }
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true), Description("工厂"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string WERKSID
        {
            // Factory id, Hidden in the grid. WERKSNO is the visible factory column. Both use the
            // /Dict/GetFactoryComBoxDataSource source, but WERKSNO sets UpdateRead = true where
            // this id sets it false.
            set { _werksid = value; }
            get { return _werksid; }
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("工厂"), HTMLInput(@required = true, UpdateRead = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string WERKSNO
        {
            set { _werksno = value; }
            get { return _werksno; }
        }
        /// <summary>
        /// 工厂名称
        /// </summary>
        [Description("工厂名称"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string WERKSNAME
        {
            // WERKSNAME has no DGColumn, only input and label attributes. CORPID, CORPNAME and
            // LINENAME follow the same pattern.
            set { _werksname = value; }
            get { return _werksname; }
        }
        /// <summary>
        /// 仓库ID
        /// </summary>
        [Description("仓库"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string CORPID
        {
            set { _corpid = value; }
            get { return _corpid; }
        }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string CORPNAME
        {
            set { _corpname = value; }
            get { return _corpname; }
        }
        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("仓库"), HTMLInput(@required = true, UpdateRead = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string CORPCODE
        {
            // Warehouse code, the visible warehouse column. It uses the same combo-box source and
            // UpdateRead = true as WERKSNO and LINENO.
            set { _corpcode = value; }
            get { return _corpcode; }
        }
        /// <summary>
        /// 路线ID
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true), Description("路线"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.ComBoboxType)]
        public string LINEID
        {
            // Line id, Hidden in the grid. Unlike the factory and warehouse fields, it has no
            // JsonUtl source even though its input type is a combo box.
            set { _lineid = value; }
            get { return _lineid; }
        }
        /// <summary>
        /// 路线名称
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("路线"), HTMLInput(@required = true, UpdateRead = true, MaxLength = 36, JsonUtl = "/Dict/GetLineComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string LINENO
        {
            set { _lineno = value; }
            get { return _lineno; }
        }
        /// <summary>
        /// 路线名称
        /// </summary>
        [Description("路线名称"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetLineComBoxDataSource"), InputType(inputType.ComBoboxType)]
        public string LINENAME
        {
            set { _linename = value; }
            get { return _linename; }
        }
        /// <summary>
        /// 物料号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true), Description("零件号"), HTMLInput(@required = true, UpdateRead = false, Width = 150, MaxLength = 36), InputType(inputType.TextType)]
        public string MATERIALID
        {
            // Material id, Hidden in the grid. Its input is plain text with Width 150, and
            // MATERIALNO is the visible part-number column.
            set { _materialid = value; }
            get { return _materialid; }
        }
        /// <summary>
        /// 物料号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("零件号"), HTMLInput(@required = true, UpdateRead = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource"), InputType(inputType.TextType)]
        public string MATERIALNO
        {
            set { _materialno = value; }
            get { return _materialno; }
        }
        /// <summary>
        /// 物料描述
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("零件名称"), HTMLInput(@required = true, UpdateRead = false, Width = 80, MaxLength = 36), InputType(inputType.TextType)]
        public string MATERIALNAME
        {
            set { _materialname = value; }
            get { return _materialname; }
        }
        /// <summary>
        /// 低储报警值
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), Description("低储报警值"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 3, CustomType = "number"), InputType(inputType.TextType)]
        public int LOWERNUMBER
        {
            // The input is marked CustomType "number" with MaxLength 3, but the int property
            // itself accepts any Int32. A value of 1000 assigned from code, for example, is stored
            // and returned unchanged.
            set { _lowernumber = value; }
            get { return _lowernumber; }
        }
        /// <summary>
        /// 高储报警值
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), Description("高储报警值"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 3, CustomType = "number"), InputType(inputType.TextType)]
        public int UPPERNUMBER
        {
            // Upper alert value: same number input settings as LOWERNUMBER, and again no
            // comparison against the lower value.
            set { _uppernumber = value; }
            get { return _uppernumber; }
        }
        /// <summary>
        /// 低储报警标识
        /// </summary>
        [Description("低储报警标识"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 1), InputType(inputType.TextType)]
        public string LOWERALERTFLAG
        {
            set { _loweralertflag = value; }
            get { return _loweralertflag; }
        }
        /// <summary>
        /// 高储报警标识
        /// </summary>
        [Description("高储报警标识"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 1), InputType(inputType.TextType)]
        public string UPPERALERTFLAG
        {
            set { _upperalertflag = value; }
            get { return _upperalertflag; }
        }
        /// <summary>
        /// 缓存区低储要货触发值
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Right), Description("缓存区低储要货触发值"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 3, CustomType = "number"), InputType(inputType.TextType)]
        public int CACHELOWNUMBER
        {
            // Shares the number input settings of LOWERNUMBER and UPPERNUMBER but has a wider 130
            // grid column.
            set { _cachelownumber = value; }
            get { return _cachelownumber; }
        }
        /// <summary>
        /// 报警时间
        /// </summary>
        [Description("报警时间"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 7), InputType(inputType.TextType)]
        public DateTime ALERTTIME
        {
            // Has no DGColumn. Until it is set, the getter returns DateTime.MinValue.
            set { _alerttime = value; }
            get { return _alerttime; }
        }
        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 1), InputType(inputType.TextType)]
        public string FLGDEL
        {
            // Delete mark, stored as a one-character string; this class neither sets nor reads it.
            set { _flgdel = value; }
            get { return _flgdel; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("创建人"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string CREATEUSER
        {
            set { _createuser = value; }
            get { return _createuser; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss"), Description("创建时间"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 7), InputType(inputType.TextType)]
        public DateTime CREATEDATE
        {
            // The grid formats this date with the pattern yyyy-MM-dd HH:mm:ss, that is, a 24-hour
            // clock down to seconds.
            set { _createdate = value; }
            get { return _createdate; }
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left), Description("更新人"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 36), InputType(inputType.TextType)]
        public string UPDATEUSER
        {
            set { _updateuser = value; }
            get { return _updateuser; }
        }
        public string CREATEUSERNAME
        {
            // No label, grid or input attributes are attached, so this value has none of the
            // settings the other columns declare.
            set { _createusername = value; }
            get { return _createusername; }
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss"), Description("更新时间"), HTMLInput(@required = true, UpdateRead = false, MaxLength = 7), InputType(inputType.TextType)]
        public DateTime UPDATEDATE
        {
            // Formatted like CREATEDATE, with the same 130 width and centred alignment.
            set { _updatedate = value; }
            get { return _updatedate; }
        }

        /// <summary>
        /// HiddeLineId and HiddeMatId are public fields, not properties, and carry no attributes.
        /// Code that reflects over properties alone will not see them.
        /// </summary>
        public string HiddeLineId;
        public string HiddeMatId;
        public string HidMATHU
        {
            // HidMATHU and HidMATERIALNO are ordinary properties with backing fields but, like
            // CREATEUSERNAME, have no attributes.
            set { _hidmathu = value; }
            get { return _hidmathu; }
        }
        public string HidMATERIALNO
        {
            set { _hidmaterialno = value; }
            get { return _hidmaterialno; }
        }
        #endregion Model
    }
}
