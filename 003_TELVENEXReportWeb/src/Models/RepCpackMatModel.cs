/*
 * Describes one row of the packing-list print grid as 25 string properties, each storing its value
 * in a private field with no checks. QMFrameWork attributes on each property give its label, grid
 * column layout and input type. Every column is sortable and frozen, and every input declares
 * required = true, MaxLength 36 and UpdateRead = false. Only seven columns are visible and the
 * other eighteen are hidden. CPACKFORMID is the primary key and names a link function, and three
 * properties use a date input, two of them forming a time range.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 清单打印 Model属性相关定义
    /// <summary>
    public class RepCpackMatModel : QDGModel
    {
        /// <summary>
        /// This is the only property marked PrimaryKey and the only one naming a LinkFunction
        /// ("ShowDetail"). The attribute refers to that function only by string, so a rename
        /// elsewhere must be matched here by hand.
        /// </summary>
        private string _CPACKFORMID;
        /// <summary>
        /// 清单顺序号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("清单顺序号")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(PrimaryKey = true, Hidden = false, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true, LinkFunction = "ShowDetail")]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPACKFORMID
        {
            get { return this._CPACKFORMID; }
            set { this._CPACKFORMID = value; }
        }
        /// <summary>
        /// Plant data comes as three strings: the ID and the name are hidden, and only WERKSNO is
        /// shown, so the grid presents the plant by its number.
        /// </summary>
        private string _WERKSID;
        /// <summary>
        /// 工厂ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂ID")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string WERKSID
        {
            get { return this._WERKSID; }
            set { this._WERKSID = value; }
        }

        /// <summary>
        /// Visible at width 100; nothing ties it to WERKSID or WERKSNAME, so a row may hold a value
        /// for one of them without the others.
        /// </summary>
        private string _WERKSNO;
        /// <summary>
        /// 工厂
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string WERKSNO
        {
            get { return this._WERKSNO; }
            set { this._WERKSNO = value; }
        }
        /// <summary>
        /// Hidden like WERKSID, yet it declares required = true, as every property in this class
        /// does.
        /// </summary>
        private string _WERKSNAME;
        /// <summary>
        /// 工厂名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂名称")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string WERKSNAME
        {
            get { return this._WERKSNAME; }
            set { this._WERKSNAME = value; }
        }
        /// <summary>
        /// Shown under the origin-warehouse label, while CORPID and CORPNAME, labelled as a plain
        /// warehouse ID and name, are hidden; this code is the only origin-warehouse value the grid
        /// shows.
        /// </summary>
        private string _CORPCODE;
        /// <summary>
        /// 原包装仓库
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原包装仓库")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CORPCODE
        {
            get { return this._CORPCODE; }
            set { this._CORPCODE = value; }
        }
        /// <summary>
        /// Hidden; CORPID, CORPCODE and CORPNAME are independent strings, and nothing here keeps
        /// them in step when one of them is set.
        /// </summary>
        private string _CORPID;
        /// <summary>
        /// 仓库ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("仓库ID")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]

        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CORPID
        {
            get { return this._CORPID; }
            set { this._CORPID = value; }
        }
        /// <summary>
        /// Hidden; like every string here it starts as null, so a row filled without a warehouse
        /// name keeps null rather than an empty string.
        /// </summary>
        private string _CORPNAME;
        /// <summary>
        /// 仓库名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("仓库名称")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CORPNAME
        {
            get { return this._CORPNAME; }
            set { this._CORPNAME = value; }
        }
        /// <summary>
        /// The target side has only an ID and a code, with no name property; the ID is hidden and
        /// TOCORPCODE is shown.
        /// </summary>
        private string _TOCORPID;
        /// <summary>
        /// 备货区域ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("备货区域ID")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string TOCORPID
        {
            get { return this._TOCORPID; }
            set { this._TOCORPID = value; }
        }
        /// <summary>
        /// Visible; it is stored as given, with no check that it differs from CORPCODE.
        /// </summary>
        private string _TOCORPCODE;
        /// <summary>
        /// 备货区域
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("备货区域")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string TOCORPCODE
        {
            get { return this._TOCORPCODE; }
            set { this._TOCORPCODE = value; }
        }
        /// <summary>
        /// A print time kept as a string but given a DateTextBox input and a width of 150; the
        /// input type is only declared metadata and does not change the stored value, which is
        /// never parsed here.
        /// </summary>
        private string _UPDATEDATE;
        /// <summary>
        /// 打印时间
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("打印时间")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.DateTextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string UPDATEDATE
        {
            get { return this._UPDATEDATE; }
            set { this._UPDATEDATE = value; }
        }
        /// <summary>
        /// CPUSR and CPUSERNAME share one description; the hidden CPUSR and the visible CPUSERNAME
        /// can be told apart only by their names.
        /// </summary>
        private string _CPUSR;
        /// <summary>
        /// 包装转换区人员
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("包装转换区人员")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPUSR
        {
            get { return this._CPUSR; }
            set { this._CPUSR = value; }
        }
        private string _CPUSERNAME;
        /// <summary>
        /// 包装转换区人员
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("包装转换区人员")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPUSERNAME
        {
            get { return this._CPUSERNAME; }
            set { this._CPUSERNAME = value; }
        }
        /// <summary>
        /// Start of a time range that ends at RECEIVEEDTIMEEND; both use DateTextBox and are hidden
        /// from the grid. Because both are strings, nothing here checks that either is filled or
        /// that the start is not after the end.
        /// </summary>
        private string _RECEIVEEDTIMEBEGIN;
        /// <summary>
        /// 请求转换包装时间开始
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("请求转换包装时间开始")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.DateTextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string RECEIVEEDTIMEBEGIN
        {
            get { return this._RECEIVEEDTIMEBEGIN; }
            set { this._RECEIVEEDTIMEBEGIN = value; }
        }
        /// <summary>
        /// End of the range begun by RECEIVEEDTIMEBEGIN; a null or empty end is stored as is, and
        /// whether the bound counts as inclusive is decided wherever the range is applied, not
        /// here.
        /// </summary>
        private string _RECEIVEEDTIMEEND;
        /// <summary>
        /// 请求转换包装时间结束
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("请求转换包装时间结束")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.DateTextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string RECEIVEEDTIMEEND
        {
            get { return this._RECEIVEEDTIMEEND; }
            set { this._RECEIVEEDTIMEEND = value; }
        }
        /// <summary>
        /// UPDATEUSER and UPDATEUSERNAME share the print-user label; as with CPUSR and CPUSERNAME,
        /// only the name form is visible.
        /// </summary>
        private string _UPDATEUSER;
        /// <summary>
        /// 清单打印人员
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("清单打印人员")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string UPDATEUSER
        {
            get { return this._UPDATEUSER; }
            set { this._UPDATEUSER = value; }
        }
        /// <summary>
        /// The last of the seven visible columns; every property after it is hidden.
        /// </summary>
        private string _UPDATEUSERNAME;
        /// <summary>
        /// 清单打印人员
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("清单打印人员")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string UPDATEUSERNAME
        {
            get { return this._UPDATEUSERNAME; }
            set { this._UPDATEUSERNAME = value; }
        }


        /// <summary>
        /// Part name, number and ID are all hidden, so no part data shows in the grid, even though
        /// each of them declares required = true.
        /// </summary>
        private string _MATERIALNAME;
        /// <summary>
        /// 零件名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件名称")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALNAME
        {
            get { return this._MATERIALNAME; }
            set { this._MATERIALNAME = value; }
        }
        /// <summary>
        /// Hidden; its MaxLength 36 is only declared in the attribute, and the setter stores
        /// strings of any length.
        /// </summary>
        private string _MATERIALNO;
        /// <summary>
        /// 零件号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件号")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALNO
        {
            get { return this._MATERIALNO; }
            set { this._MATERIALNO = value; }
        }
        /// <summary>
        /// Hidden ID for the part; this class enforces no link between it and MATERIALNO.
        /// </summary>
        private string _MATERIALID;
        /// <summary>
        /// 零件ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件ID")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALID
        {
            get { return this._MATERIALID; }
            set { this._MATERIALID = value; }
        }
        /// <summary>
        /// CPACKPLACENO and CPACKPLACEID share one description and are both hidden, so only their
        /// names tell them apart.
        /// </summary>
        private string _CPACKPLACENO;
        /// <summary>
        /// 转换包装台
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("转换包装台")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPACKPLACENO
        {
            get { return this._CPACKPLACENO; }
            set { this._CPACKPLACENO = value; }
        }

        /// <summary>
        /// This is the only property in this class whose HTMLInput sets JsonUtl. Whatever that
        /// source supplies, the setter stores any string it receives, with no check that it is one
        /// of the listed values.
        /// </summary>
        private string _CPACKPLACEID;
        /// <summary>
        /// 转换包装台
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("转换包装台")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(JsonUtl = "/Dict/GetCpackPlaceList2ComBoxDataSource", required = true, MaxLength = 36, UpdateRead = false)]
        public string CPACKPLACEID
        {
            get { return this._CPACKPLACEID; }
            set { this._CPACKPLACEID = value; }
        }
        /// <summary>
        /// Hidden; nothing here fills it from CPACKPLACEID, so it has to be set separately.
        /// </summary>
        private string _CPACKPLACENAME;
        /// <summary>
        /// 转换包装台名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("转换包装台名称")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPACKPLACENAME
        {
            get { return this._CPACKPLACENAME; }
            set { this._CPACKPLACENAME = value; }
        }
        /// <summary>
        /// Route data also comes as a number, ID and name, all three hidden, so no route column is
        /// visible.
        /// </summary>
        private string _LINENO;
        /// <summary>
        /// 路线
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("路线")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string LINENO
        {
            get { return this._LINENO; }
            set { this._LINENO = value; }
        }
        /// <summary>
        /// Hidden; stored as any string, including null or empty.
        /// </summary>
        private string _LINEID;
        /// <summary>
        /// 路线ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("路线ID")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string LINEID
        {
            get { return this._LINEID; }
            set { this._LINEID = value; }
        }
        /// <summary>
        /// The final hidden column; all three route properties declare required = true, MaxLength
        /// 36 and UpdateRead = false, like the rest of the class.
        /// </summary>
        private string _LINENAME;
        /// <summary>
        /// 路线名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("路线名称")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.TextBox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string LINENAME
        {
            get { return this._LINENAME; }
            set { this._LINENAME = value; }
        }
    }
}
