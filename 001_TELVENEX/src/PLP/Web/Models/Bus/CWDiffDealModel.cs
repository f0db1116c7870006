/*
 * Holds one record of the difference-handling grid and its search form. Attributes on each
 * property drive how the page is built. InputType picks the editor, HTMLInput sets validation and
 * width, DGColumn makes the property a grid column, and Description gives the label. Properties
 * without DGColumn never become columns, and properties with no attributes only carry data.
 * OPERATESAPID is the hidden key, and MATHU, MATERIALNO and PNUMBER are the frozen columns.
 */
using System;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models.Bus
{
    public class CWDiffDealModel : QDGModel
    {
        /// <summary>
        /// The key is hidden in the grid but marked PrimaryKey, so rows are told apart by it
        /// without it being shown. It is limited to 36 characters.
        /// </summary>
        [InputType(inputType.TextBox)]
        [Description("主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        public string OPERATESAPID { get; set; }

        /// <summary>
        /// MATHU, MATERIALNO and PNUMBER are all marked frozenColumns, with a width of 150 and left
        /// alignment.
        /// </summary>
        [InputType(inputType.TextBox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left)]
        [Description("零件条码号")]
        public string MATHU { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(inputType.TextBox)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left)]
        [Description("零件号")]
        public string MATERIALNO { get; set; }

        [Description("发动机号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(inputType.TextBox)]
        public string PNUMBER { get; set; }

        /// <summary>
        /// This is a non-nullable DateTime edited through a text box, so when nothing is bound it
        /// stays DateTime.MinValue.
        /// </summary>
        [Description("产生时间")]
        [InputType(inputType.TextBox)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public DateTime OPERATESAPTIME { get; set; }

        /// <summary>
        /// The combo box loads its options from the dictionary URL with kind=OPERATETYPE, and the
        /// property keeps whatever value the combo submits.
        /// </summary>
        [Description("差异类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, JsonUtl = "/Dict/GetFixedComboxSource?kind=OPERATETYPE")]
        [InputType(inputType.Combox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        public string OPERATETYPE { get; set; }

        [DGColumn(Sortable = true, Width = 260, DataAlign = DataAlign.Left)]
        [Description("R3问题描述")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 200)]
        [InputType(inputType.TextBox)]
        public string SAPMSG { get; set; }

        /// <summary>
        /// The grid shows this string column. LASTOPERATESAPTIME, just below, has no attributes, so
        /// it gets no column or input.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(inputType.TextBox)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Left)]
        [Description("最后处理时间")]
        public string LASTTIMESTR { get; set; }

        public DateTime LASTOPERATESAPTIME { get; set; }

        /// <summary>
        /// This has an input but no DGColumn, so it can be edited but never shows in the grid.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(inputType.TextBox)]
        [Description("提交人")]
        public string OPERATESAPUSER { get; set; }

        /// <summary>
        /// STARTTIME and ENDTIME are strings edited with date-time boxes 150 wide, and neither is a
        /// grid column.
        /// </summary>
        [Description("开始时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18,Width = 150)]
        [InputType(inputType.DateTimeBox)]
        public string STARTTIME { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18,Width = 150)]
        [InputType(inputType.DateTimeBox)]
        [Description("截至时间")]
        public string ENDTIME { get; set; }

        public string MATERIALID{get;set;}
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// The warehouse code accepts at most 7 characters.
        /// </summary>
        [InputType(inputType.TextBox)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7,Width = 150)]
        public string CORPCODE { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string CREATEUSER { get; set; }
        /// <summary>
        /// These flags are strings, not bools, and nothing here limits which values they take.
        /// </summary>
        public string FirstInFlag { get; set; }
        public string ISOK { get; set; }
    }
}
