/*
 * Holds one customer order batch priority setting for the grid and the edit form, and most of its
 * behaviour is set through the attributes on each property. DGColumn decides grid display: the
 * primary key CKDBATCHPRIORITYID is a hidden column, and the filter type, filter text and priority
 * columns are frozen. WERKSID, WERKSNAME, ISACTIVE and FLGDEL carry no DGColumn at all. HTMLInput
 * sets the edit rules, for example a MaxLength of 3 on the integer PRIORITY, which holds
 * three-digit values such as 999, and UpdateRead true only on WERKSNO. FILTERTYPE is a dictionary
 * combo filled from /Dict/GetFixedComboxSource with kind FilterType, and the creation and update
 * times are shown as yyyy-MM-dd HH:mm:ss.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 客户订单批次优先级设置Model
    /// </summary>
    public class CKDBatchPriorityModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 客户订单批次优先级设置ID
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputTypeAttribute(inputType.Text)]
        public string CKDBATCHPRIORITYID { get; set; }
        /// <summary>
        /// 筛选类型
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("筛选类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, JsonUtl = "/Dict/GetFixedComboxSource?kind=FilterType")]
        [InputTypeAttribute(inputType.ComboTreeDict)]
        public string FILTERTYPE { get; set; }

        /// <summary>
        /// Unlike the properties around it, this one has no grid, caption or input attribute, so it
        /// is neither a column nor an edit field by attribute and has no length or required rule of
        /// its own.
        /// </summary>
        public string FILTERTYPECONTENT { get; set; }

        /// <summary>
        /// 筛选内容
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 200, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("筛选内容")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 100)]
        [InputTypeAttribute(inputType.Text)]
        public string FILTERSTRING { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Right)]
        [Description("优先级")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [InputTypeAttribute(inputType.Text)]
        public int PRIORITY { get; set; }
        /// <summary>
        /// 对应工厂
        /// </summary>
        [Description("工厂")]
        [InputTypeAttribute(inputType.ComboTreeDict)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, multiple = false)]
        public string WERKSID { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string WERKSNO { get; set; }
         /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.Text)]
        public string WERKSNAME { get; set; }

        /// <summary>
        /// 激活状态
        /// </summary>
        [InputTypeAttribute(inputType.Text)]
        [Description("激活状态")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string ISACTIVE { get; set; }

        /// <summary>
        /// 删除标识
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputTypeAttribute(inputType.Text)]
        [Description("删除标识")]
        public string FLGDEL { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
         [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = QMFrameWork.WebUI.DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputTypeAttribute(inputType.DateTiemStr)]
        public DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [Description("更新人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UPDATEUSER { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputTypeAttribute(inputType.DateTiemStr)]
         [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = QMFrameWork.WebUI.DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime UPDATEDATE { get; set; }

    }
}
