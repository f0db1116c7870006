/*
 * Holds one part-category record as a QDGModel subclass with no logic of its own. Its properties
 * carry declarative metadata for the input control kind, form rules and grid columns. The category
 * ID, code, name, audit and delete-flag properties reappear under the same names in
 * CpackPlaceMatModel, where the code keeps the same 3-character limit, CustomType and UpdateRead
 * setting, and the name keeps its 50-character limit.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMDG = QMFrameWork.WebUI.datagrid;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// MATSORTID is a hidden primary key, MATSORTNO and SORTNAME are the only frozen columns, and
    /// FLGDEL declares no column settings. MATSORTNO is the only property with UpdateRead = true.
    /// The two date columns omit Width, unlike the user columns, which set 100.
    /// </summary>
    public class MaterialSortModel:QDGModel
    {

        /// <summary>
        /// 零件类别Id
        /// </summary>

        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("")]
        public string MATSORTID { set; get; }
        /// <summary>
        /// 零件类别编码
        /// </summary>

        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 3, CustomType = "NOCHS")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [Description("零件类别")]
        public string MATSORTNO { set; get; }

        /// <summary>
        /// This allows up to 50 characters, the longest limit in this class. Unlike MATSORTNO, it
        /// sets no CustomType.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [Description("零件类别名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string SORTNAME { set; get; }
        /// <summary>
        /// 创建人
        /// </summary>

         [Description("创建人")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSER { set; get; }
        /// <summary>
        /// 创建时间
        /// </summary>

        [DGColumn(frozenColumns = false, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [Description("创建时间")]
        public DateTime CREATEDATE { set; get; }
        /// <summary>
        /// 更新人
        /// </summary>

        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [Description("更新人")]
        public string UPDATEUSER { set; get; }
        /// <summary>
        /// 更新时间
        /// </summary>

        [Description("更新时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(frozenColumns = false, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime UPDATEDATE { set; get; }
        /// <summary>
        /// 删除标识
        /// </summary>

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [Description("删除标识")]
        public string FLGDEL { set; get; }

    }
}
