/*
 * Holds one barcode record and its search fields for a page that pairs a grid with a form. All of
 * its settings come from attributes in QMFrameWork.WebUI, not from code. DGColumn sets a
 * property's grid column, with its width, sorting and freezing. HTMLInput sets form-input rules
 * such as required and MaxLength, InputType picks text or date entry, and Description carries the
 * Chinese label. The class declares only auto-properties and adds no behaviour beyond what it
 * inherits from QDGModel.
 */
using System.ComponentModel.DataAnnotations;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

/// <summary>
/// QMFrameworkUI
/// </summary>
namespace TELVENEX.PLP.Web.Models.Bus
{
    #region __条码状态更改__
    /// <summary>
    /// <para>标签名称: 条码状态更改</para>
    /// <para>包含字段: </para>
    /// </summary>
    public class EKBAgainNoPrintModel : QDGModel
    {
        /// <summary>
        /// This is the only property marked PrimaryKey, so it is the value that identifies a row.
        /// It and the next three properties are the frozen columns. It allows 36 characters,
        /// against 20 for the request barcode below.
        /// </summary>
        [DGColumn(PrimaryKey = true, frozenColumns = true, Sortable = true, Width = 150)]
        [Description("生成条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.文本)]
        public string PREPAIRFORMID { get; set; }

        [DGColumn(frozenColumns = true, Sortable = true, Width = 150)]
        [Description("要货条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.文本)]
        public string OLDPREPAIRFORMID { get; set; }

        /// <summary>
        /// The material code allows at most 18 characters. MATERIALID and MATERIALNAME below have
        /// no attributes, so they get no grid column or input rule of their own.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width = 155)]
        [InputType(inputType.文本)]
        public string MATERIALNO { get; set; }
        public string MATERIALID { get; set; }
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// The plant code allows at most 7 characters. WERKSID and WERKSNAME are its unannotated
        /// companions.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [InputType(inputType.文本)]
        public string WERKSNO { get; set; }
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }

        /// <summary>
        /// This is the requesting-place code. PLACEDISID pairs with it, but unlike the material,
        /// plant and sending-place groups there is no name property.
        /// </summary>
        [DGColumn(Sortable = true, Width = 100)]
        [Description("要货地")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        [InputType(inputType.文本)]
        public string PLACEDISNO { get; set; }
        public string PLACEDISID { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("发货地")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, Width = 155)]
        [InputType(inputType.文本)]
        public string SENDPLACENO { get; set; }
        public string SENDPLACEID { get; set; }
        public string SENDPLACENAME { get; set; }

        /// <summary>
        /// The quantity is the only int property. CustomType "number" with MaxLength 5 limits entry
        /// to five characters, so 99999 is the largest value that fits.
        /// </summary>
        [DGColumn(Sortable = true, Width = 50)]
        [Description("数量")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5,CustomType="number")]
        [InputType(inputType.文本)]
        public int CONTENT { get; set; }

        /// <summary>
        /// The three storage-in fields have labels and input rules but no DGColumn, so they are not
        /// grid columns.
        /// </summary>
        [Description("入库日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string STORAGEINDATE { get; set; }

        [Description("入库时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string STORAGEINTIME { get; set; }

        [Description("入库人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string STORAGEINUSER { get; set; }

        /// <summary>
        /// The request, arrival and print date and time fields are all grid columns 100 wide. They
        /// are declared as strings, so the values are shown as text in whatever format they arrive.
        /// </summary>
        [DGColumn(Sortable = true, Width = 100)]
        [Description("要货日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string REQUESTDATA { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("要货时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string REQUESTTIME { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("要货人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string REQUESTUSER { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("到货日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string ARRIVEDATE { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("到货时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string ARRIVETIME { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("打印日期")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string PRINTDATE { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("打印时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.文本)]
        public string PRINTTIME1 { get; set; }

        /// <summary>
        /// The print status and print user have DGColumn but no HTMLInput, so they appear in the
        /// grid but carry no form-input rules.
        /// </summary>
        [DGColumn(Sortable = true, Width = 100)]
        [Description("打印状态")]
        [InputType(inputType.文本)]
        public string LOOKCARDPRINT { get; set; }

        [DGColumn(Sortable = true, Width = 100)]
        [Description("打印人")]
        [InputType(inputType.文本)]
        public string PRINTUSER { get; set; }

        /// <summary>
        /// REQUIREDATEBEGIN and REQUIREDATEEND use the date input type and have no DGColumn. They
        /// are labelled as the start and end of the request date, so they form a query range rather
        /// than row data.
        /// </summary>
        [InputType(inputType.日期)]
        [Description("要货日期(起)")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        public string REQUIREDATEBEGIN { get; set; }

        [InputType(inputType.日期)]
        [Description("要货日期(止)")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        public string REQUIREDATEEND { get; set; }

        /// <summary>
        /// The requesting place or warehouse code is a form input but not a grid column. CORPID and
        /// CORPNAME are its unannotated companions.
        /// </summary>
        [Description("要货地/仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [InputType(inputType.文本)]
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        /// <summary>
        /// IDS is a plain string with no attributes, so it appears in neither the grid settings nor
        /// the form settings.
        /// </summary>
        public string IDS { get; set; }

    }
    #endregion
}
