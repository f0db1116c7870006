/*
 * Describes one goods box list row for the data grid and its input form: each property's
 * attributes give its label, input type, length limit, required flag and grid column settings.
 * MATERIALSREPOSTID is the primary key and is hidden in the grid, while the list number,
 * warehouse, route and the print status, time and user columns are frozen and sortable with fixed
 * widths. InfoList has no attributes, so it carries no label, input or column settings.
 */
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// Inherits QDGModel, the base shared by the grid models in these files.
    /// </summary>
    public class GoodsBoxModel : QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Description("主键")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        public string MATERIALSREPOSTID { get; set; }

        /// <summary>
        /// 料箱清单号
        /// </summary>
        [Description("料箱清单号")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 17)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string GETMATERIALSNO { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 60, DataAlign = DataAlign.left)]
        public string CORPCODE { get; set; }

        /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 60, DataAlign = DataAlign.left)]
        public string LINENO { get; set; }
    
        /// <summary>
        /// 打印状态
        /// </summary>
        [Description("打印状态")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 80, DataAlign = DataAlign.left)]
        public string PRINGFLG { get; set; }

        /// <summary>
        /// 清单打印时间
        /// </summary>
        [Description("清单打印时间")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 160, DataAlign = DataAlign.left)]
        public string PRINTDATE { get; set; }
     
        /// <summary>
        /// 清单打印人
        /// </summary>
        [Description("清单打印人")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 80, DataAlign = DataAlign.left)]
        public string PRINTUSER { get; set; }
        
        /// <summary>
        /// A plain string with no input limit and no grid column; its content is whatever the
        /// caller sets.
        /// </summary>
        public string InfoList { get; set; }
    }
}
