using System.ComponentModel.DataAnnotations;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Common.VData;

namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// 打印明细里要货清单条码
    /// </summary>
    public class RepCpackMatDetailModel : QDGModel
    {
        /// <summary>
        /// 清单顺序号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left, PrimaryKey = true, Hidden = true)]
        [Description("清单顺序号")]
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
       public string CPACKFORMITEMID { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [InputType(inputType.TextBox)]
        [Description("零件号")]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 包装型号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = false)]
        [Description("包装型号")]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [InputType(inputType.TextBox)]
        public string WPACKAGETYPE { get; set; }

        /// <summary>
        /// 要货箱数
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [Description("要货箱数")]
        public string MATCOUNT { get; set; }

        /// <summary>
        /// 原包装区位置
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true)]
        [Description("原包装区位置")]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [InputType(inputType.TextBox)]
        public string OLDBINID { get; set; }

        /// <summary>
        /// 原包装区位置
        /// </summary>
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [Description("原包装区位置")]
        [InputType(inputType.TextBox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = false)]
        public string OLDBINNO { get; set; }

        /// <summary>
        /// 要货时间
        /// </summary>
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Right, Hidden = true)]
        [Description("要货时间")]
        public string REQUESTTIME { get; set; }

        /// <summary>
        /// 供货商
        /// </summary>
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = false)]
        [Description("供货商")]
        [InputType(inputType.TextBox)]
        public string LIFNR_MAKE { get; set; }

        /// <summary>
        /// 操作人名字
        /// </summary>
        [Description("操作人名字")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true)]
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        public string UPDATEUSERNO { get; set; }

        /// <summary>
        /// 提出转包装请求时间
        /// </summary>
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [InputType(inputType.TextBox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Right, Hidden = false)]
        [Description("提出转包装请求时间")]
        public string UPDATEDATE { get; set; }

       
    }
}
