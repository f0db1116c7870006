/*
 * Holds one user's record as plain get/set properties over private backing fields, derived from
 * QDGModel. Each property is tagged with framework attributes giving its grid column settings,
 * input type, label, required flag and length limits. The class itself only stores values;
 * whatever reads those attributes lives in QMFrameWork.WebUI. No property runs logic, so the order
 * of assignment does not matter.
 */
using System;
using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class ExampleUserInfoModel:QDGModel
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: the strings are null, Age is 0
        /// and the three dates hold DateTime.MinValue until assigned.
        /// </summary>
        public ExampleUserInfoModel()
        {

        }
        #region 字段及属性默认值

        /// <summary>
        /// Backing field for UserID, which its attributes mark as a hidden, required primary key of
        /// at most 36 characters.
        /// </summary>
        private string _userID;
        private string _userName;
        private string _userDes;
        private string _Sex;
        private string _OrganID;
        /// <summary>
        /// Age is a value type, so an age that was never set reads as 0, not as missing.
        /// </summary>
        private int  _Age;
        private string _PostInfo;
        /// <summary>
        /// DateTime fields cannot be null, so an unset date holds DateTime.MinValue, which the
        /// yyyy-MM-dd column format would render as 0001-01-01.
        /// </summary>
        private DateTime _BirthDate;
        private string _Remark;
        private DateTime _CreateTime;
        private DateTime _UpdateTime;
        #endregion
        #region 属性定义

        /// <summary>
        /// 用户主键
        /// </summary>
        [InputType(inputType.hidden)]
        [Description("用户主键")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
	    [HTMLInput(UpdateRead = false,required = true,MaxLength = 36)]
        public string UserID
        {
            get { return _userID; }
            // The setters store the value as given; the required and MaxLength settings in the
            // attributes are not checked here, so code that assigns directly can go past them.
            set { _userID = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 20)]
        [Description("用户名")]
        [InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, frozenColumns = true)]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        [InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 200, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false,required = true,MaxLength = 50)]
        [Description("用户姓名")]
        public string UserDes
        {
            get { return _userDes; }
            set { _userDes = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, Width = 155)]
        [InputType(inputType.combobox)]
        [Description("性别")]
        [ModelDictionary()]
        [DGColumn(Sortable = true, Width = 40, DataAlign = DataAlign.left)]
        public string Sex
        {
            // Sex is a combobox with ModelDictionary and MaxLength 1, so it holds a one-character
            // code as a string.
            get { return _Sex; }
            set { _Sex = value; }
        }

        /// <summary>
        /// 组织机构
        /// </summary>
        [DGColumn(Sortable = true, Width = 40, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetOrganComboxDataSource", multiple = false, Width = 155)]
        [InputType(inputType.combobox)]
        [Description("组织机构")]
        public string OrganID
        {
            // OrganID stores the chosen key as a string; its combobox options come from the
            // JsonUtl path, with a single selection because multiple is false.
            get { return _OrganID; }
            set { _OrganID = value; }
        }



        /// <summary>
        /// 年龄
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.center)]
        [InputType(inputType.text)]
        [Description("年龄")]
        [HTMLInput(UpdateRead = false,NumberMin = 0,NumberMax=100000000,MaxLength = 3)]
        public int Age
        {
            // MaxLength 3 allows three characters of input, for example "120", and NumberMin 0
            // sets the lower bound.
            get { return _Age; }
            set { _Age = value; }
        }

        /// <summary>
        /// 职务
        /// </summary>
        [InputType(inputType.text)]
        [Description("职务")]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        public string PostInfo
        {
            get { return _PostInfo; }
            set { _PostInfo = value; }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        [InputType(inputType.datetime)]
        [Description("出生日期")]
        [HTMLInput(UpdateRead = false, MaxLength = 20)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        public DateTime BirthDate
        {
            // The getter returns the raw DateTime; the yyyy-MM-dd format applies only through the
            // DGColumn FormatDate setting.
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [InputType(inputType.textarea)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, MaxLength = 100, Width = 150, Height = 50)]
        [Description("备注")]
        public string Remark
        {
            // Remark is a textarea of up to 100 characters with a width of 150 and a height of 50.
            get { return _Remark; }
            set { _Remark = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Description("创建时间")]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        [InputType(inputType.hidden)]
        public DateTime CreateTime
        {
            // CreateTime and UpdateTime are hidden inputs with UpdateRead set to true, as is
            // UserName, while UserID and the other fields use false.
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [InputType(inputType.hidden)]
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        [Description("更新时间")]
        public DateTime UpdateTime
        {
            // Nothing in this class refreshes UpdateTime, so the caller must assign it.
            get { return _UpdateTime; }
            set { _UpdateTime = value; }
        }
        #endregion
    }
}
