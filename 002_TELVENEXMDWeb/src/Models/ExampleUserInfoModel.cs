/*
 * Describes a user record for the framework's grid-and-form pages. Each property's attributes set
 * its grid column (width, alignment, sorting, date format, hidden or frozen) and its edit input
 * (input type, required flag, length and numeric limits, combo data source). Sex and OrganID are
 * combo boxes, the latter fed from a JSON URL with single selection, while PostInfo carries no
 * DGColumn attribute, unlike the other properties. CreateTime and UpdateTime are hidden inputs yet
 * still have grid columns. The constructor fills the paging size and parameter dictionary held by
 * the QDGModel base.
 */
#region Using Namespace

using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Mvc.Html;

using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

#endregion Using Namespace
namespace TELVENEX.MD.Web.Models
{
    /// <summary>
    /// 用户信息Model
    /// </summary>
    public class ExampleUserInfoModel : QDGModel
    {
        /// <summary>
        /// Sets the base-class paging values before any binding, so every new instance starts with
        /// the application-wide defaults.
        /// </summary>
        public ExampleUserInfoModel()
        {
            // The application-wide page size is stored as text, since the model keeps it as a
            // string.
            pageSize = MvcApplication.PageSize.ToString();
            // Starts with an empty dictionary, so the property parameters are never null when the
            // model is first used.
            propertyParameter = new Dictionary<string, string>();
        }

        /// <summary>
        /// 用户主键
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [InputType(inputType.Hidden)]
        [Description("用户主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UserID { set; get; }

        /// <summary>
        /// 用户名
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [InputType(inputType.Text)]
        [Description("用户名")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public string UserName { set; get; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        [DGColumn(Sortable = true, Width = 200, DataAlign = DataAlign.center)]
        [InputType(inputType.Text)]
        [Description("用户姓名")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string UserDes { set; get; }

        /// <summary>
        /// 性别
        /// </summary>
        [DGColumn(Sortable = true, Width = 40, DataAlign = DataAlign.center)]
        [InputType(inputType.Combox)]
        [ModelDictionary()]
        [Description("性别")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, Width = 155)]
        public string Sex { set; get; }

        /// <summary>
        /// 组织机构
        /// </summary>
        [DGColumn(Sortable = true, Width = 40, DataAlign = DataAlign.center)]
        [InputType(inputType.Combox)]
        [Description("组织机构")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetOrganComboxDataSource", multiple = false, Width = 155)]
        public string OrganID { set; get; }

        /// <summary>
        /// 年龄
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right)]
        [InputType(inputType.Text)]
        [Description("年龄")]
        [HTMLInput(UpdateRead = false, MaxLength = 3, NumberMax = 100000000, NumberMin = 0)]
        public int Age { set; get; }

        /// <summary>
        /// 职务
        /// </summary>
        [InputType(inputType.Text)]
        [Description("职务")]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        public string PostInfo { set; get; }

        /// <summary>
        /// 出生日期
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [InputType(inputType.Date)]
        [Description("出生日期")]
        [HTMLInput(UpdateRead = false, MaxLength = 20)]
        public DateTime BirthDate { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right)]
        [InputType(inputType.MultiText)]
        [Description("备注")]
        [HTMLInput(UpdateRead = false, MaxLength = 100, Width = 150, Height = 50)]
        public string Remark { set; get; }

        /// <summary>
        /// CreateTime
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [InputType(inputType.Hidden)]
        [Description("创建时间")]
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        public DateTime CreateTime { set; get; }

        /// <summary>
        /// UpdateTime
        /// </summary>
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [InputType(inputType.Hidden)]
        [Description("更新时间")]
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        public DateTime UpdateTime { set; get; }
    }
}
