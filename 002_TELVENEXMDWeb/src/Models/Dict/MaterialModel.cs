/*
 * Describes one part master record for the web layer as a data class of auto-properties annotated
 * with the framework's Description, InputType, HTMLInput and DGColumn attributes. The attribute
 * arguments set each field's caption, input kind, required flag, length limit, custom input type
 * and grid column layout. Two drop-down fields also name a JSON source path under /Dict for their
 * options. Code fields such as WERKSNO sit beside their id and name fields, and the properties
 * after the region end carry extra page values.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.ServicesAgent;
using System.Collections.Generic;
using TELVENEX.MD.Entity;
using TELVENEX.MD.BLL;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Derives from QDGModel. The properties after the region end are a select list, a sort-type
    /// choice and a second copy of the part number.
    /// </summary>
    public class MaterialModel : QDGModel
    {
        #region 属性
        /// <summary>
        /// 零件ID
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("零件ID")]
        [InputType(inputType.Text)]
        public string MATERIALID
        {
            // Hidden primary key of the grid, with a 36-character limit that is the same as the
            // creator and updater ids.
            get;
            set;
        }
        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 120, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 18, CustomType = "NOCHS")]
        [InputType(inputType.Text)]
        [Description("零件号")]
        public string MATERIALNO
        {
            // Unlike most fields here it is declared with UpdateRead = true and CustomType
            // "NOCHS". Its 18-character limit is tighter than the 36 allowed for ids, and
            // HidMATERIALNO below holds a second copy of this number for editing.
            get;
            set;
        }
        /// <summary>
        /// 零件名称
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 50)]
        [InputType(inputType.Text)]
        [Description("零件名称")]
        public string MATERIALNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 零件类别
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36,JsonUtl = "/Dict/GetDictList?kind=allmatsort")]
        [InputType(inputType.mulitSelect)]
        [Description("零件类别")]
         public string MATSORTID
        {
            // MATSORTID and MATSORTNO carry the same input settings and the same option source,
            // "/Dict/GetDictList?kind=allmatsort", so both draw on one category list. SORTNAME is
            // the only one of the three with a grid column.
            get;
            set;
        }
        /// <summary>
        /// 零件类别
        /// </summary>
        [InputType(inputType.mulitSelect)]
        [Description("零件类别")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36,JsonUtl = "/Dict/GetDictList?kind=allmatsort")]
        public string MATSORTNO
        {
            get;
            set;
        }
        /// <summary>
        /// 零件类别
        /// </summary>
        [Description("零件类别")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, CustomType = "NOCHS")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.Text)]
        public string SORTNAME
        {
            // Shown as a frozen grid column; as a typed field it is limited to 4 characters with
            // the NOCHS custom type.
            get;
            set;
        }
        /// <summary>
        /// 零件优先级
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, CustomType = "number")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("零件优先级")]
        public int MATERIALLEVEL
        {
            // An int, so an empty value cannot be held as empty and the default is 0. MaxLength 1
            // with the "number" type leaves room for a single digit, 0 to 9.
            get;
            set;
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [InputType(inputType.mulitSelect)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, multiple = false)]
        public string WERKSID
        {
            // Declared as a multi-select input but with multiple = false, and it holds a single
            // plant id string.
            get;
            set;
        }
        /// <summary>
        /// 工厂编码
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        public string WERKSNO
        {
            // The plant code is limited to 4 characters here, while CKDStockModel allows 10 for
            // its WERKSNO.
            get;
            set;
        }
        /// <summary>
        /// 工厂名称
        /// </summary>
        [Description("工厂名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(inputType.Text)]
        public string WERKSNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 到货时长
        /// </summary>
        [Description("到货时长(小时)")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 2, CustomType = "number")]
        public int CONSUMETIME
        {
            // Arrival time in hours, stored as an int. MaxLength 2 with the "number" type allows
            // two digits, so 99 hours, a little over four days, is the largest typed value.
            get;
            set;
        }
        /// <summary>
        /// 状态 
        /// </summary>
        [Description("状态")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.Text)]
        public string STOPFLG
        {
            // The raw flag is the grid column, while STOPFLGNAME, which has no DGColumn, carries
            // its display text.
            get;
            set;
        }
        /// <summary>
        /// 状态 
        /// </summary>
        [Description("状态")]
        [InputType(inputType.Text)]
        public string STOPFLGNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 停用原因
        /// </summary>
        [Description("停用原因")]
        [InputType(inputType.TextArea)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left,DisplayLength = 8)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 200, Width = 150, Height = 50)]
        public string STOPREASON
        {
            // A 150 by 50 text area that accepts up to 200 characters, while its grid column is
            // declared with DisplayLength = 8.
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [InputType(inputType.Text)]
        [Description("创建人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSER
        {
            // Here it is a Text input, not Hidden as in CKDStockModel, and it has no grid column;
            // CREATEUSERNAME is the column shown.
            get;
            set;
        }
        /// <summary>
        /// 创建人名称
        /// </summary>
        [Description("创建人")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSERNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建时间")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime CREATEDATE
        {
            // In this format "HH" is the 24-hour clock. For example,
            // 14:05 is shown as 14:05:00.
            get;
            // The type is non-nullable, so an unset value stays DateTime.MinValue.
            set;
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [InputType(inputType.Text)]
        [Description("更新人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UPDATEUSER
        {
            get;
            set;
        }
        /// <summary>
        /// 更新人名称
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.Text)]
        public string UPDATEUSERNAME
        {
            get;
            set;
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        [InputType(inputType.Text)]
        [Description("更新时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime UPDATEDATE
        {
            // Same 24-hour "HH" format as CREATEDATE, so afternoon times are distinct from morning
            // times.
            get;
            set;
        }
        /// <summary>
        /// 删除标志
        /// </summary>
        [Description("删除标识")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.Text)]
        public string FLGDEL
        {
            // A required one-character deletion flag with no grid column.
            get;
            set;
        }
        /// <summary>
        /// Has no attributes, so this class gives it no caption, input or grid settings.
        /// </summary>
        public string MATITEM
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// A list of MVC SelectListItem entries with no attributes. Nothing in this class fills it,
        /// so it is null until set.
        /// </summary>
        public List<SelectListItem> SelectedMATSORT
        { get; set; }
        /// <summary>
        /// 零件类别
        /// </summary>
        [Description("零件类别")]
        [InputType(inputType.mulitSelect)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, JsonUtl = "/Dict/GetFixedComboxSource?kind=SORTTYPE")]
        public string SORTTYPE
        { set; get; }

        /// <summary>
        /// 用于编辑时，判断
        /// </summary>
        public string HidMATERIALNO { get; set; }
    }
}
