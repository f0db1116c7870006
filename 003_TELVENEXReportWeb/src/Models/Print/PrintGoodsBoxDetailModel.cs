using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

namespace TELVENEX.Report.Web.Models.Print
{
    /// <summary>
    /// 料箱汇总清单
    /// </summary>
    public class PrintGoodsBoxDetailModel : QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        /// <value>主键</value>
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.right, frozenColumns = true, PrimaryKey = true, Hidden = true)]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [Description("主键")]
        public string IMPLEMENTCOUNTID { get; set; }

        /// <summary>
        /// 器具型号
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("器具型号")]
        public string IMPLEMENTSMODLE { get; set; }

        /// <summary>
        /// 器具数量
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = false)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("器具数量")]
        public string IMPLEMENTSNUM { get; set; }

        /// <summary>
        /// 料箱汇总清单ID
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = true, Hidden = true)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("料箱汇总清单ID")]
        public string MATERIALSGATHERID { get; set; }

        /// <summary>
        /// 料箱汇总单号
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.right, frozenColumns = false, Hidden = true)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("料箱汇总单号")]
        public string GETMATERIALSNO { get; set; }

    }
}
