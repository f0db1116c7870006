/*
 * Declares a QDGModel whose string properties each carry an input type, grid column settings and a
 * description, and whose constructor only sets InitPageSize. GETMATERIALSNO is a visible frozen
 * column whose LinkFunction is ShowDetail, while MATERIALSGATHERID is hidden, and both are marked
 * PrimaryKey = true. PRINTFLG is a combobox whose option source is set through its JsonUtl setting
 * with kind PRINTFLAG1. CREATEDATEBEGIN and CREATEDATEEND are hidden doubledatetimer fields
 * sharing the creation-time description, while the shown CREATEDATE column keeps the plain text
 * input type.
 */
using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

namespace TELVENEX.Report.Web.Models.Print
{
    /// <summary>
    /// 料箱汇总清单
    /// </summary>
    public class PrintGoodsBoxModel : QDGModel
    {
        /// <summary>
        /// Reads MvcApplication.PageSize through the type name when each instance is built, so a
        /// later change to it affects only instances created afterwards; a page size of 20 would
        /// leave InitPageSize holding the text "20".
        /// </summary>
        public PrintGoodsBoxModel()
        {
            this.InitPageSize = MvcApplication.PageSize.ToString();
        }
        /// <summary>
        /// 类型
        /// </summary>
        /// <value>主键</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("类型")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALSGATHERID { get; set; }

        /// <summary>
        /// 料箱汇总单号
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.right, frozenColumns = true, PrimaryKey = true, Hidden = false, LinkFunction = "ShowDetail")]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [Description("料箱汇总单号")]
        public string GETMATERIALSNO { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("创建人")]
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("创建时间")]
        public string CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("更新人")]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("更新时间")]
        public string UPDATETIME { get; set; }

        /// <summary>
        /// 打印人
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("打印人")]
        public string PRINTUSER { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("打印时间")]
        public string PRINTDATE { get; set; }

        /// <summary>
        /// 打印状态
        /// </summary>
        [InputTypeAttribute(inputType.combobox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false, JsonUtl = "/Dict/GetFixedComboxSource?kind=PRINTFLAG1")]
        [Description("打印状态")]
        public string PRINTFLG { get; set; }

        /// <summary>
        /// Start of a creation-date pair with CREATEDATEEND; both use the doubledatetimer input
        /// type with width 151 and are hidden in the grid, so the visible creation time stays in
        /// CREATEDATE.
        /// </summary>
        [InputTypeAttribute(inputType.doubledatetimer)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = true)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false, Width = 151)]
        [Description("创建时间")]
        public string CREATEDATEBEGIN { get; set; }
        /// <summary>
        /// End of the pair begun by CREATEDATEBEGIN, with the same description, width and hidden
        /// grid setting, so the two are told apart only by name.
        /// </summary>
        [InputTypeAttribute(inputType.doubledatetimer)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = true)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false, Width = 151)]
        [Description("创建时间")]
        public string CREATEDATEEND { get; set; }
        /// <summary>
        /// Has no attributes, so unlike every other property here it declares no input type, grid
        /// column or description.
        /// </summary>
        public string FirstInFlag { set; get; }

    }
}
