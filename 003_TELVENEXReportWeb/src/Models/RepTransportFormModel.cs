/*
 * Describes one waybill row for a grid-and-form page, with a property for each value and
 * attributes that set how the value is entered and shown as a grid column. Every property is a
 * string, so counts and dates reach the model as text. Three kinds of attributes are mixed. TOTAL,
 * INCOUNT and NOCOUNT carry grid-column attributes only, so they are display-only. LIFNR,
 * PLACEDISID, PLACEDISNO and DESCRIBE_SITE carry input attributes only, with no grid column.
 * BEGINDATE and ENDDATE are date inputs whose grid columns are hidden, and FirstInFlag has no
 * attributes at all.
 */
using System.Collections.Generic;
using System.Web;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 运送单Model
    /// </summary>
    public class RepTransportFormModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// RepTransportFormModel构造函数
        /// </summary>
        public RepTransportFormModel()
        {
            // A new dictionary is assigned here, so any value the base constructor had put in the
            // inherited field is discarded. The handler entry below is then the only entry each
            // new instance starts with.
            this.propertyParameter = new Dictionary<string, string>();
            // The value is JavaScript source held as a string. It takes the clicked cell's row
            // index, field name and value and passes all three unchanged to a function named con.
            // If this text runs in the page, con must be defined in that page's script, or every
            // cell click fails.
            this.propertyParameter.Add("onClickCell", "function (rowIndex, field, value) {con(rowIndex, field, value);}");

        }

        /// <summary>
        /// 运单号
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Center, LinkFunction = "ShowDetail")]
        [Description("运单号")]
        public string TRANSPORTFORMNO { get; set; }
        /// <summary>
        /// 运单状态
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [Description("运单状态")]
        public string ISOK { get; set; }
        /// <summary>
        /// 运单扫描时间
        /// </summary>
        [InputType(inputType.DATE)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, Width = 151)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.Center)]
        [Description("运单扫描时间")]
        public string CREATEDATE { get; set; }
        /// <summary>
        /// 运单扫描人
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, Width = 151)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [Description("运单扫描人")]
        public string CREATEUSER { get; set; }
        /// <summary>
        /// 看板总数量
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 80, DataAlign = DataAlign.Center)]
        [Description("看板总数量")]
        public string TOTAL { get; set; }
        /// <summary>
        /// 已入库数量
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 80, DataAlign = DataAlign.Center)]
        [Description("已入库数量")]
        public string INCOUNT { get; set; }
        /// <summary>
        /// 未入库数量
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 80, DataAlign = DataAlign.Center)]
        [Description("未入库数量")]
        public string NOCOUNT { get; set; }
        /// <summary>
        /// 承运商
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [Description("承运商")]
        public string LIFNR { get; set; }
        /// <summary>
        /// 要货地
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = false)]
        [Description("要货地")]
        public string PLACEDISID { get; set; }
        /// <summary>
        /// 要货地编号
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = false)]
        [Description("要货地编号")]
        public string PLACEDISNO { get; set; }
        /// <summary>
        /// 要货地名称
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = false)]
        [Description("要货地名称")]
        public string DESCRIBE_SITE { get; set; }

        /// <summary>
        /// 运单扫描开始时间
        /// </summary>
        [InputType(inputType.DATE)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0, Width = 151)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center,Hidden=true)]
        [Description("运单扫描开始时间")]
        public string BEGINDATE { get; set; }
        /// <summary>
        /// 运单扫描结束时间
        /// </summary>
        [InputType(inputType.DATE)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0, Width = 151)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center,Hidden=true)]
        [Description("运单扫描结束时间")]
        public string ENDDATE { get; set; }
        /// <summary>
        /// 待扫描列入库参考标志
        /// </summary>
        public string FirstInFlag { get; set; }
    }
}
