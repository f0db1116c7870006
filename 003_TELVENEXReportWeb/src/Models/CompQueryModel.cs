/*
 * Describes one row of a stock query grid and the filter inputs for that query, as a flat set of
 * string properties on a QDGModel subclass. Every property except FirstInFlag carries the same
 * four attributes: HTMLInput, InputTypeAttribute, DGColumn and Description. These are metadata
 * only, so their effect depends on whatever reads them by reflection. Several business values
 * appear as one visible column beside hidden id or name columns that share its Description. Each
 * of the three visible date columns has a hidden BEGIN and END pair typed as datetime.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// All members are string auto-properties, so quantities and timestamps are held as text and
    /// this type does no parsing, trimming or range checking of its own.
    /// </summary>
    public class CompQueryModel : System.Web.Mvc.Html.QDGModel
    {
#pragma warning disable CS8618
        /// <summary>
        /// CS8618 is suppressed around the properties, so none is initialized and each stays null
        /// until assigned; callers must handle null. STOCKINFOID is hidden yet frozen, and it and
        /// MATHU are the only two properties with frozenColumns set to true.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("主键")]
        public string STOCKINFOID{ get; set; }

        /// <summary>
        /// Visible and frozen, and at 20 it has the largest MaxLength in the model; every nonzero
        /// MaxLength here belongs to a column with Hidden set to false.
        /// </summary>
        [Description("条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = false)]
        public string MATHU{ get; set; }

        /// <summary>
        /// MATERIALNO is the visible part number column, and MATERIALID below shares its
        /// Description but is hidden.
        /// </summary>
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = false)]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead= false, required =true, MaxLength =18)]
        public string MATERIALNO{ get; set; }

        /// <summary>
        /// Hidden companion of MATERIALNO; with MaxLength 0 like every other hidden column, any use
        /// of this value comes from outside this type.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = true)]
        public string MATERIALID{ get; set; }

        /// <summary>
        /// STATUSNAME is the shown status text, paired with the hidden STATUS that has the same
        /// Description.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("状态")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        public string STATUSNAME{ get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("状态")]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string STATUS { get; set; }

        /// <summary>
        /// MATERIALNAME is hidden and has no visible column with its Description, so the part name
        /// never shows as a column here.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [Description("零件名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        public string MATERIALNAME{ get; set; }

        /// <summary>
        /// Bin location has three properties under one Description: BINNO is visible with MaxLength
        /// 10, while BINID and BINNAME are hidden.
        /// </summary>
        [Description("库位")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead= false, required =true, MaxLength =10)]
        public string BINNO{ get; set; }

        [Description("库位")]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string BINID{ get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("库位")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        public string BINNAME{ get; set; }

        /// <summary>
        /// Warehouse follows the same triple pattern, with CORPCODE visible at MaxLength 4 and
        /// CORPNAME and CORPID hidden.
        /// </summary>
        [HTMLInput(UpdateRead= false, required =true, MaxLength =4)]
        [InputTypeAttribute(inputType.text)]
        [Description("仓库")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        public string CORPCODE{ get; set; }

        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string CORPNAME{ get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("仓库")]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string CORPID{ get; set; }

        /// <summary>
        /// Plant uses the same triple, but here the visible member is WERKSNO, below, and WERKSID
        /// and WERKSNAME stay hidden.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [Description("工厂")]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        public string WERKSID{ get; set; }

        /// <summary>
        /// Shares MaxLength 4 with CORPCODE; both are the only visible members of their triples.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string WERKSNO{ get; set; }

        [InputTypeAttribute(inputType.text)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        public string WERKSNAME{ get; set; }

        /// <summary>
        /// BATCH is visible with MaxLength 10 and has no hidden companion.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("批次")]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string BATCH{ get; set; }

        /// <summary>
        /// MATCOUNT is a string, not a number, so a sort on this column depends on whatever sorts
        /// the grid, not on this type.
        /// </summary>
        [Description("数量")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        public string MATCOUNT{ get; set; }

        /// <summary>
        /// CREATEUSER is hidden and EMPLOYEENO below is visible under the same Description, with
        /// MaxLength 15.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("入库人")]
        public string CREATEUSER{ get; set; }

        [HTMLInput(UpdateRead= false, required =true, MaxLength =15)]
        [Description("入库人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [InputTypeAttribute(inputType.text)]
        public string EMPLOYEENO{ get; set; }

        /// <summary>
        /// Inbound status is shown as its own text column, with no hidden code column beside it.
        /// </summary>
        [Description("PLP入库状态")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        public string NLKINSTATUS{ get; set; }

        /// <summary>
        /// CREATEDATE is the visible inbound time as plain text, while CREATEDATEBEGIN and
        /// CREATEDATEEND below are hidden datetime inputs with HTMLInput Width 151 that bound it as
        /// a range.
        /// </summary>
        [Description("PLP入库时间")]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string CREATEDATE{ get; set; }

        [InputTypeAttribute(inputType.datetime)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("PLP入库时间开始")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0,Width =151)]
        public string CREATEDATEBEGIN{ get; set; }

        [InputTypeAttribute(inputType.datetime)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("PLP入库时间结束")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0,Width =151)]
        public string CREATEDATEEND{ get; set; }

        /// <summary>
        /// OUTERNAME has MaxLength 15 like EMPLOYEENO but, unlike it, has no hidden companion.
        /// </summary>
        [Description("出库人")]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead= false, required =true, MaxLength =15)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        public string OUTERNAME{ get; set; }

        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("PLP出库状态")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string NLKOUTSTATUS{ get; set; }

        /// <summary>
        /// OUTSTORAGEBINDATE repeats the date pattern: visible text column of width 150, with BEGIN
        /// and END datetime inputs below.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("PLP出库时间")]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string OUTSTORAGEBINDATE{ get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0,Width =151)]
        [Description("PLP出库时间开始")]
        [InputTypeAttribute(inputType.datetime)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = true)]
        public string OUTSTORAGEBINDATEBEGIN{ get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("PLP出库时间结束")]
        [InputTypeAttribute(inputType.datetime)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0,Width =151)]
        public string OUTSTORAGEBINDATEEND{ get; set; }

        /// <summary>
        /// LIFNR_MAKE is capped at MaxLength 10 and CARRIER below at 3, the smallest nonzero
        /// MaxLength in the model.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead= false, required =true, MaxLength =10)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("供应商")]
        public string LIFNR_MAKE{ get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("承运商")]
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(UpdateRead= false, required =true, MaxLength =3)]
        public string CARRIER{ get; set; }

        /// <summary>
        /// REQUESTTIMEBEGIN and REQUESTTIMEEND are hidden datetime inputs with DGColumn width 100,
        /// while the visible REQUESTTIME they bound has width 150.
        /// </summary>
        [Description("要货时间开始")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0,Width =151)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [InputTypeAttribute(inputType.datetime)]
        public string REQUESTTIMEBEGIN{ get; set; }

        [InputTypeAttribute(inputType.datetime)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("要货时间结束")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0,Width =151)]
        public string REQUESTTIMEEND{ get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = false)]
        [Description("要货时间")]
        public string REQUESTTIME{ get; set; }

        /// <summary>
        /// Return flag and return reason are both visible text columns with MaxLength 0 and no
        /// hidden counterparts.
        /// </summary>
        [Description("退货状态")]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        public string PRORETURNFLAG{ get; set; }

        [Description("退货原因")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 0)]
        [InputTypeAttribute(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        public string PRORETURNREASON{ get; set; }
        /// <summary>
        /// FirstInFlag is the only property with no attributes, so nothing reading DGColumn,
        /// HTMLInput or Description metadata picks it up; it is still a plain settable property.
        /// </summary>
        public string FirstInFlag{ get; set; }

#pragma warning restore CS8618
    }
}
