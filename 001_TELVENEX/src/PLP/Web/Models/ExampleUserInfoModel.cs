/*
 * Holds one user record as get/set properties over private backing fields, and does nothing beyond
 * storing and returning each value. Every property carries HTMLInput, InputTypeAttribute and
 * Description, and all but PostInfo also carry DGColumn. Their arguments set length, required
 * flags, input kind, column width, alignment and sorting. Nothing in the class reads these
 * attributes, so their effect depends on code that inspects the model. UserID is the only member
 * marked PrimaryKey.
 */
using System;
using System.Web;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc;
using System.Web.Mvc.Html;


namespace TELVENEX.PLP.Web.Models
{
    /// <summary>
    /// Derives from QDGModel and adds only user fields. Age, BirthDate, CreateTime and UpdateTime
    /// are value types, so they can never be null and read 0 or DateTime.MinValue until they are
    /// assigned.
    /// </summary>
    public class ExampleUserInfoModel : QDGModel
    {
        /// <summary>
        /// After this empty constructor runs, every string property is null, Age is 0 and each date
        /// is DateTime.MinValue.
        /// </summary>
        public ExampleUserInfoModel()
        {

        }
        /// <summary>
        /// Hidden in both its input and its column settings and flagged PrimaryKey, with a
        /// MaxLength of 36.
        /// </summary>
        private string _UserID;
        /// <summary>
        /// 用户主键
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("用户主键")]
        [InputTypeAttribute(inputType.hidden)]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        /// <summary>
        /// Unlike UserDes and the other editable text fields, UserName sets UpdateRead to true. Its
        /// column is also the only one in this class marked frozenColumns.
        /// </summary>
        private string _UserName;
        /// <summary>
        /// 用户名
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("用户名")]
        [InputTypeAttribute(inputType.text)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        private string _UserDes;
        /// <summary>
        /// 用户姓名
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        [DGColumn(Sortable = true, Width = 200, DataAlign = DataAlign.left)]
        [InputTypeAttribute(inputType.text)]
        [Description("用户姓名")]
        public string UserDes
        {
            get { return _UserDes; }
            set { _UserDes = value; }
        }

        /// <summary>
        /// The only property tagged ModelDictionary. Its input is a comboBox, but unlike OrganID it
        /// declares no JsonUtl path here.
        /// </summary>
        private string _Sex;
        /// <summary>
        /// 性别
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, Width = 155)]
        [DGColumn(Sortable = true, Width = 40, DataAlign = DataAlign.left)]
        [InputTypeAttribute(inputType.comboBox)]
        [Description("性别")]
        [ModelDictionary]
        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        /// <summary>
        /// The comboBox names the relative path "/Dict/GetOrganComboxDataSource" in JsonUtl and
        /// sets multiple to false, and the property itself is a single string of up to 36
        /// characters.
        /// </summary>
        private string _OrganID;
        /// <summary>
        /// 组织机构
        /// </summary>
        [HTMLInput(UpdateRead = false, JsonUtl = "/Dict/GetOrganComboxDataSource", required = true, MaxLength = 36, multiple = false, Width = 155)]
        [DGColumn(Sortable = true, Width = 40, DataAlign = DataAlign.left)]
        [InputTypeAttribute(inputType.comboBox)]
        [Description("组织机构")]
        public string OrganID
        {
            get { return _OrganID; }
            set { _OrganID = value; }
        }

        /// <summary>
        /// Stored as int, so an empty value cannot be held and the field reads 0 until set. Its
        /// HTMLInput gives NumberMin 0 and NumberMax 100000000 next to a MaxLength of 3.
        /// </summary>
        private int _Age;
        /// <summary>
        /// 年龄
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 3, NumberMax = 100000000, NumberMin = 0)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right)]
        [InputTypeAttribute(inputType.text)]
        [Description("年龄")]
        public int Age
        {
            get { return _Age; }
            set { _Age = value; }
        }
        private string _PostInfo;
        /// <summary>
        /// 职务,
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        [InputTypeAttribute(inputType.text)]
        [Description("职务")]
        public string PostInfo
        {
            get { return _PostInfo; }
            set { _PostInfo = value; }
        }
        /// <summary>
        /// An unset DateTime is DateTime.MinValue, which the "yyyy-MM-dd" FormatDate pattern
        /// renders as 0001-01-01.
        /// </summary>
        private DateTime _BirthDate;
        /// <summary>
        /// 出生日期,
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 20)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(inputType.date)]
        [Description("出生日期")]
        public DateTime BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }
        private string _Remark;
        /// <summary>
        /// 备注,
        /// </summary> 
        [HTMLInput(UpdateRead = false, MaxLength = 100, Height = 50, Width = 150)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right)]
        [InputTypeAttribute(inputType.textareaWithoutEditor)]
        [Description("备注")]
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        /// <summary>
        /// CreateTime and UpdateTime are hidden inputs with UpdateRead true. The class never sets
        /// them, so their values come from whatever code fills the model.
        /// </summary>
        private DateTime _CreateTime;
        /// <summary> 
        /// 创建时间,
        /// </summary>
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(inputType.hidden)]
        [Description("创建时间")]
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        private DateTime _UpdateTime;
        /// <summary>
        /// 更新时间,
        /// </summary>
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(inputType.hidden)]
        [Description("更新时间")]
        public DateTime UpdateTime
        {
            get { return _UpdateTime; }
            set { _UpdateTime = value; }
        }
    }
}
