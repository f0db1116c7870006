/*
 * A data-only view model for one package row: every member is a public string auto-property
 * carrying attributes for grid column layout (width, alignment, sortable, frozen or hidden), input
 * kind, a display label and input rules such as required and MaxLength. The class has no
 * constructor, methods or logic, so nothing here fills, checks or links the values, and any
 * checking tied to these attributes happens outside this class. PLACEDISID is the only member
 * flagged PrimaryKey and the only hidden column. OUT/NEWOUT and REMARK/NEWREMARK share matching
 * limits, while ORDER_COST allows 12 characters and DESCRIBE_SITE allows 56.
 */
using TELVENEX.MDService;
using TELVENEX.Model.Global;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// 零件包装计划模型
    /// </summary>
    public class PrintCpackModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 加密条码
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 20, DataAlign = DataAlign.left)]
        [InputType(inputType.TEXT)]
        [Description("加密条码")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string JBARCODE { get; set; }
        /// <summary>
        /// 要货地ID主键
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("要货地ID主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.TEXT)]
        public string PLACEDISID { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("零件号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [InputType(inputType.TEXT)]
        public string MATERIALID { get; set; }
         /// <summary>
        /// 包装型号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [Description("包装型号")]
        [InputType(inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        public string PLACEDISNO { get; set; }

        /// <summary>
        /// 新包装条码号
        /// </summary>
        [Description("新包装条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.TEXT)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        public string CORPID
        {
            // CORPID's HTMLInput marks it required with a 36-character cap, but the accessor
            // itself stores any string, including null or a longer value, exactly as given.
            get;
            // The setter is public and unguarded, so code that builds this model directly, rather
            // than through form input, must keep the required and 36-character rules itself.
            set;
        }
        /// <summary>
        /// 原包装容量
        /// </summary>
        [Description("原包装容量")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 12)]
        [InputType(inputType.TEXT)]
        public string ORDER_COST { get; set; }  
        /// <summary>
        /// 新包装容量
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("新包装容量")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 56)]
        [InputType(inputType.TEXT)]
        public string DESCRIBE_SITE { get; set; }
  
        /// <summary>
        /// 原包装库区
        /// </summary>
        [InputType(inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 1)]
        [Description("原包装库区")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        public string OUT { get; set; }
        /// <summary>
        /// 原包装库位
        /// </summary>
        [Description("原包装库位")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 400)]
        [InputType(inputType.TEXT)]
        public string REMARK { get; set; }

        /// <summary>
        /// 新包装库区
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [Description("新包装库区")]
        [InputType(inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 1)]
        public string NEWOUT
        {
            // NEWOUT mirrors OUT: both are optional and limited to one character, so a value
            // copied between the original and new storage area fits either field.
            get;
            // Because the field is optional, null stays null here, and no default is supplied when
            // the new area is left blank.
            set;
        }
        /// <summary>
        /// 新包装库位
        /// </summary>
        [InputType(inputType.TEXT)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [Description("新包装库位")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 400)]
        public string NEWREMARK
        {
            // NEWREMARK has the same optional 400-character limit as REMARK, so a location copied
            // from the original package to the new one fits without being cut short.
            get;
            // Like every property in this class it is a plain string, and no format check or
            // location lookup happens on assignment.
            set;
        }
        /// <summary>
        /// 线路
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 400)]
        [Description("线路")]
        [InputType(inputType.TEXT)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        public string LINENO { get; set; }
        /// <summary>
        /// 线路ID
        /// </summary>
        [Description("线路ID")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 400)]
        public string LINEID { get; set; }

    }
}
