/*
 * Defines the fields of a kanban report, used both as search criteria and as result rows. The
 * criteria are part, plant, delivery site, request-time range, supplier, carrier, flag strings and
 * database names. The results are a barcode total plus count, confirm, import, export and delete
 * counters for three part groups. Attributes from QMFrameWork.WebUI describe how each property
 * appears in input forms and data-grid columns. KanbanQuery3Model derives from the main class and
 * redeclares four properties, adding its own column layout and a quantity column.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Extends QDGModel, so these properties sit alongside whatever the base grid model declares.
    /// </summary>
    public class  KanbanQueryModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// DataID is the only property marked PrimaryKey; its column is frozen but hidden, so it
        /// identifies rows without being shown.
        /// </summary>
        [Description("主键")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.center, PrimaryKey = true, Hidden = true)]
        [InputType(inputType = inputType.text)]
        public string DataID { get; set; }
        [Description("条码号")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public string MATHU { get; set; }
        /// <summary>
        /// MATERIALID is the only property in this class with required = true; its MaxLength of 36
        /// is larger than the barcode's 20.
        /// </summary>
        [Description("零件ID")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType = inputType.text)]
        public string MATERIALID { get; set; }
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        [InputType(inputType = inputType.text)]
        public string MATERIALNO { get; set; }
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// Begin and end share one description but differ in MaxLength. 10 characters fits a
        /// yyyy-MM-dd value, while End's 19 also fits a trailing HH:mm:ss. Both are strings, so any
        /// range comparison depends on the text format the caller supplies.
        /// </summary>
        [Description("要货日期")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 10)]
        [InputType(inputType = inputType.readonlys)]
        public string RequestTimeBegin { get; set; }
        [Description("要货日期")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 19)]
        [InputType(inputType = inputType.readonlys)]
        public string RequestTimeEnd { get; set; }
        /// <summary>
        /// WERKSID and DELIVERY_WERKS carry the same plant description, but only DELIVERY_WERKS has
        /// input attributes.
        /// </summary>
        [Description("工厂")]
        public string WERKSID { get; set; }
        [Description("工厂")]
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public string DELIVERY_WERKS { get; set; }
        [Description("工厂名称")]
        public string WERKSNAME { get; set; }
        /// <summary>
        /// The site column is declared but hidden; PLACEDISNO below shares the same description
        /// with a longer MaxLength of 36.
        /// </summary>
        [Description("要货地")]
        [HTMLInput(UpdateRead = true, MaxLength = 20)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputType(inputType = inputType.text)]
        public string DELIVERY_SITE { get; set; }
        [Description("要货地")]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        [InputType(inputType = inputType.text)]
        public string PLACEDISNO { get; set; }
        public string DESCRIBE_SITE { get; set; }

        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        [Description("供应商")]
        public string LIFNR_MAKE { get; set; }
        [Description("承运商")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public string CARRIER { get; set; }

        /// <summary>
        /// The three flags are strings rather than bools, so callers must agree on their text
        /// values; none of them has UI attributes.
        /// </summary>
        public string SmrkFlag { get; set; }

        public string GrindFlag { get; set; }

        public string DelFlag { get; set; }

        /// <summary>
        /// These three database names are plain strings with no attributes, so no form input or
        /// grid column is declared for them.
        /// </summary>
        public string FirstDatabase { get; set; }

        public string SecondDatabase { get; set; }

        public string LocalDatabase { get; set; }

        /// <summary>
        /// Unlike the text inputs, OutputLayout uses the smartinput type and is marked
        /// ModelDictionary.
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 50)]
        [InputType(inputType = inputType.smartinput)]
        [ModelDictionary]
        public string OutputLayout { get; set; }

        //总计
        [Description("条码数")]
        [HTMLInput(UpdateRead = false, MaxLength = 20, Width =20)]
        [InputType(inputType = inputType.text)]
        public int RequestHUCount { get; set; }

        /// <summary>
        /// This starts the first of three groups of five counters, repeated below for CKD and ZZJ.
        /// The order is a total count, then confirm, import, export and delete. As ints they read 0
        /// when nothing sets them. CountryCount has UpdateRead = false while the other counters
        /// have true.
        /// </summary>
        [Description("国产化")]
        [HTMLInput(UpdateRead = false, MaxLength = 20, Width = 20)]
        [InputType(inputType = inputType.text)]
        public int CountryCount { get; set; }
        [Description("确认")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CountryConfirm { get; set; }
        [Description("入库")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CountryImport { get; set; }
        [Description("出库")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CountryExport { get; set; }
        [Description("删除")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CountryDelete { get; set; }

        /// <summary>
        /// Same five-counter layout as the Country group, all with UpdateRead = true.
        /// </summary>
        [Description("CKD")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CKDCount { get; set; }
        [Description("确认")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CKDConfirm { get; set; }
        [Description("入库")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CKDImport { get; set; }
        [Description("出库")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CKDExport { get; set; }
        [Description("删除")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int CKDDelete { get; set; }

        /// <summary>
        /// Third repetition of the counter layout; a new group needs all five properties to match.
        /// </summary>
        [Description("自制件")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int ZZJCount { get; set; }
        [Description("确认")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int ZZJConfirm { get; set; }
        [Description("入库")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int ZZJImport { get; set; }
        [Description("出库")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int ZZJExport { get; set; }
        [Description("删除")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        public int ZZJDelete { get; set; }
    }

    /// <summary>
    /// This class's four properties hide same-named base members instead of overriding them.
    /// Setting MATERIALNO through a KanbanQueryModel-typed variable therefore leaves the redeclared
    /// property unchanged.
    /// </summary>
    public class KanbanQuery3Model : KanbanQueryModel
    {
        /// <summary>
        /// Here MaxLength is 20 and required is false, whereas the base MATERIALNO allows 36
        /// characters. The grid column is left-aligned.
        /// </summary>
        [Description("零件号")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)]
        public string MATERIALNO { get; set; }
        [Description("工厂")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)]
        public string DELIVERY_WERKS { get; set; }
        [Description("要货地")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)]
        public string DELIVERY_SITE { get; set; }
        /// <summary>
        /// MATCOUNT is a string even though its column is right-aligned like a number. Sorting or
        /// summing it needs a conversion first.
        /// </summary>
        [Description("数量")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(inputType = inputType.text)]
        [DGColumn(Width = 100, DataAlign = DataAlign.right)]
        public string MATCOUNT { get; set; }
    }
}
