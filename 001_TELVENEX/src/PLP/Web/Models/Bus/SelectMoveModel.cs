using System.ComponentModel.DataAnnotations;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Common.VData;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// 调拨物料Model
    /// </summary>
    public class SelectMoveModel : QDGModel
    {
        /// <summary>
        /// 物料信息主键
        /// </summary>
        [Description("物料信息主键")]
        [DGColumn(PrimaryKey = true, Hidden = true)]
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        public string STOCKINFOID { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.Right)]
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [Description("序号")]
        public string SEQ { get; set; }

        /// <summary>
        /// 条码号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Right)]
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
        [InputType(inputType.TextBox)]
        [Description("条码号")]
        public string MATHU { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [InputType(inputType.TextBox)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Right)]
        [HTMLInput(MaxLength = 18, UpdateRead = false, required = true)]
        [Description("零件号")]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 零件主键
        /// </summary>
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]
        [InputType(inputType.TextBox)]
        [Description("零件主键")]
        public string MATERIALID { get; set; }

    }
}
