/*
 * Holds one 要货地 (delivery-location) record as plain auto-properties, with no methods and no logic
 * of its own. Most properties carry a Description label, an InputType and an HTMLInput entry with
 * a MaxLength and a required flag. Properties that have a grid column also carry DGColumn settings
 * for width, alignment, freezing, sorting and date format. Plant and warehouse each appear as an
 * ID property beside a code or name. Of the plant pair, only WERKSNO has a visible grid column,
 * because WERKSID's DGColumn sets Hidden = true. Of the warehouse pair, CORPID has no DGColumn at
 * all, while CORPCODE has one.
 */
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Inherits from QDGModel and adds only auto-properties, so every per-field setting lives in
    /// the attribute values below. Changing a property's name or type moves those settings with it.
    /// Settings that differ between sibling fields, such as Hidden, Width or MaxLength, must be
    /// edited on each property separately.
    /// </summary>
    public class PlacedisModel : QDGModel 
    {
        /// <summary>
        /// 要货地ID主键
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("要货地ID主键")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string PLACEDISID { get; set; }

        /// <summary>
        /// 要货地
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("要货地")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 6, UpdateRead = false, required = true)]	 	 																						
        public string PLACEDISNO { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100,DataAlign=QMFrameWork.WebUI.DataAlign.right,Hidden=true)]
        [Description("工厂")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string WERKSID { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string WERKSNO { get; set; }

        /// <summary>
        /// Has no XML summary and no DGColumn, so no width, alignment, freeze or sort setting is
        /// declared for the plant name. This differs from WERKSNO, which has all four. Its input
        /// entry still marks it as required, with MaxLength 36.
        /// </summary>
        [Description("工厂名称")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string WERKSNAME { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string CORPID { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string CORPCODE { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string CORPNAME { get; set; }

        /// <summary>
        /// 内部订单号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100,DataAlign=QMFrameWork.WebUI.DataAlign.center)]
        [Description("内部订单号")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 12, UpdateRead = false, required = true)]	 	 																						
        public string ORDER_COST { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("要货地描述")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 56, UpdateRead = false, required = false)]	 	 																						
        public string DESCRIBE_SITE { get; set; }

        /// <summary>
        /// 外部仓库标识
        /// </summary>
        [Description("外部仓库标识")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 1, UpdateRead = false, required = false)]	 																						
        public string OUT { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 400, UpdateRead = false, required = false)]	 																						
        public string REMARK { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建人")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string CREATEUSERNAME { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建日期")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength=7, UpdateRead = false, required = true)]	 	 																						
        public System.DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("修改人")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("修改日期")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength=7, UpdateRead = false, required = true)]	 	 																						
        public System.DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 1, UpdateRead = false, required = true)]
        public string FLGDEL { get; set; }

        /// <summary>
        /// The only bool here and the only property with no attributes, so it has no label, no
        /// input limit and no grid settings. It sits beside OUT, a one-character string input, but
        /// nothing in this class reads or sets either value from the other.
        /// </summary>
        public bool OUTTEMP { get; set; }

    }
}
