/*
 * Describes one record for a grid-and-form page as a set of string properties whose attributes
 * tell the QMFrameWork web UI how each value appears as a grid column and as an HTML input. The
 * constructor copies the application page size into the inherited InitPageSize, so each new
 * instance starts with that paging setting. Most concepts come as sibling properties sharing one
 * Description label: one carries Hidden = false and the others Hidden = true. Dates and times are
 * held as strings, and paired BEGIN/END properties carry date bounds next to the visible values.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;


namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// InitPageSize is not declared here, so it comes from QDGModel. Apart from the constructor,
    /// the class adds no behaviour, so changes here are edits to properties or their attributes.
    /// </summary>
    public class InnerRequestModel : System.Web.Mvc.Html.QDGModel
    {
        public InnerRequestModel()
        {
            // ToString is needed because InitPageSize takes a string. The value is read at
            // construction, so a later change to MvcApplication.PageSize affects only models
            // created after it.
            this.InitPageSize = MvcApplication.PageSize.ToString();
        }

        /// <summary>
        /// This is the only property with PrimaryKey = true, so it serves as the grid row key. It
        /// is frozen but carries Hidden = true; MaxLength 36 is the longest limit on any identifier
        /// here.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(PrimaryKey = true, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = true, Hidden = true)]
        [Description("主键")]
        [HTMLInput(MaxLength = 36, @required = true, UpdateRead = false)]
        public string REQUESTID { get; set; }


        /// <summary>
        /// Besides REQUESTID, this is the only property with frozenColumns = true. Unlike REQUESTID
        /// it is not marked Hidden, so it is the frozen column that is not hidden.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 150, frozenColumns = true)]
        [Description("批次")]
        [HTMLInput(MaxLength = 18, @required = true, UpdateRead = false)]
        public string REQUESTBATCH { get; set; }

        /// <summary>
        /// This is the visible material column. MATERIALNAME and MATERIALID below share its
        /// MaxLength of 18 but carry Hidden = true, and MATERIALID reuses this same Description
        /// label, so the label alone does not tell them apart.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 150, frozenColumns = false, Hidden = false)]
        [Description("零件号")]
        [HTMLInput(MaxLength = 18, @required = true, UpdateRead = false)]
        public string MATERIALNO { get; set; }


        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("零件名称")]
        [HTMLInput(MaxLength = 18, @required = true, UpdateRead = false)]
        public string MATERIALNAME { get; set; }


        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [Description("零件号")]
        public string MATERIALID { get; set; }


        /// <summary>
        /// This is the visible warehouse column, limited to four characters. CORPNAME and CORPID
        /// share its label and length but are hidden; swapping the Hidden flags within such a set
        /// changes which value the grid shows.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [Description("仓库")]
        public string CORPCODE { get; set; }


        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("仓库")]
        [HTMLInput(MaxLength = 4, @required = true, UpdateRead = false)]
        public string CORPNAME { get; set; }


        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("仓库")]
        [HTMLInput(MaxLength = 4, @required = true, UpdateRead = false)]
        public string CORPID { get; set; }

        /// <summary>
        /// The factory set follows the same pattern. WERKSNO is the visible one, while WERKSID and
        /// WERKSNAME carry Hidden = true; all three are capped at four characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("工厂")]
        [HTMLInput(MaxLength = 4, @required = true, UpdateRead = false)]
        public string WERKSNO { get; set; }


        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("工厂")]
        [HTMLInput(MaxLength = 4, @required = true, UpdateRead = false)]
        public string WERKSID { get; set; }


        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("工厂")]
        [HTMLInput(MaxLength = 4, @required = true, UpdateRead = false)]
        public string WERKSNAME { get; set; }

        /// <summary>
        /// The route set also has one visible member, LINENO, with LINEID and LINENAME hidden. Each
        /// is capped at three characters, the shortest limit in the model.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("路线")]
        [HTMLInput(MaxLength = 3, @required = true, UpdateRead = false)]
        public string LINENO { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("路线")]
        [HTMLInput(MaxLength = 3, @required = true, UpdateRead = false)]
        public string LINEID { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("路线")]
        [HTMLInput(MaxLength = 3, @required = true, UpdateRead = false)]
        public string LINENAME { get; set; }

        /// <summary>
        /// For the bin set, BINNO is visible and BINNAME and BINID are hidden. All three allow ten
        /// characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("库位")]
        [HTMLInput(MaxLength = 10, @required = true, UpdateRead = false)]
        public string BINNO { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("库位")]
        [HTMLInput(MaxLength = 10, @required = true, UpdateRead = false)]
        public string BINNAME { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("库位")]
        [HTMLInput(MaxLength = 10, @required = true, UpdateRead = false)]
        public string BINID { get; set; }

        /// <summary>
        /// The workstation concept has only two members: this visible one and the hidden
        /// WORKSTATID. Both are capped at five characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("工位")]
        [HTMLInput(MaxLength = 5, @required = true, UpdateRead = false)]
        public string WORKSTATIONNO { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("工位")]
        [HTMLInput(MaxLength = 5, @required = true, UpdateRead = false)]
        public string WORKSTATID { get; set; }

        /// <summary>
        /// The barcode has no hidden sibling. It shares the wider 150 column width with
        /// REQUESTBATCH and allows up to 20 characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 150, frozenColumns = false, Hidden = false)]
        [Description("条码号")]
        [HTMLInput(MaxLength = 20, @required = true, UpdateRead = false)]
        public string MATHU { get; set; }


        /// <summary>
        /// The requester name is hidden and allows 40 characters. REQUESTUSERNO, which has the same
        /// label, is the visible member with a 15-character limit.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("要货人")]
        [HTMLInput(MaxLength = 40, @required = true, UpdateRead = false)]
        public string REQUESTUSER { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("要货人")]
        [HTMLInput(MaxLength = 15, @required = true, UpdateRead = false)]
        public string REQUESTUSERNO { get; set; }

        /// <summary>
        /// The input type is Date even though the value is a string. Its input width of 155 and
        /// MaxLength of 20 are larger than the 151 and 10 used by the range bounds below.
        /// </summary>
        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("要货日期")]
        [HTMLInput(Width = 155, MaxLength = 20, @required = true, UpdateRead = false)]
        public string REQUESTDATE { get; set; }

        /// <summary>
        /// The request time also uses the Date input type and allows 16 characters, unlike
        /// PRINTTIME, which allows 10.
        /// </summary>
        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("要货时间")]
        [HTMLInput(MaxLength = 16, @required = true, UpdateRead = false)]
        public string REQUESTTIME { get; set; }

        /// <summary>
        /// REQUESTDATEBEGIN and REQUESTDATEEND form a hidden pair with the same label as
        /// REQUESTDATE. Nothing in this class checks that the begin value is earlier than the end
        /// value.
        /// </summary>
        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("要货日期")]
        [HTMLInput(Width = 151, MaxLength = 10, @required = true, UpdateRead = false)]
        public string REQUESTDATEBEGIN { get; set; }

        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("要货日期")]
        [HTMLInput(Width = 151, MaxLength = 10, @required = true, UpdateRead = false)]
        public string REQUESTDATEEND { get; set; }

        /// <summary>
        /// The request status is a visible text column capped at six characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("要货状态")]
        [HTMLInput(MaxLength = 6, @required = true, UpdateRead = false)]
        public string REQUESTMATSTATUS { get; set; }
        /// <summary>
        /// The attributes are listed in a different order here. Attribute order has no meaning in
        /// C#, so the settings compare directly with those of the neighbouring properties.
        /// </summary>
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [InputTypeAttribute(inputType.Date)]
        [HTMLInput(Width = 155, MaxLength = 10, @required = true, UpdateRead = false)]
        [Description("打印日期")]
        public string PRINTDATE { get; set; }

        /// <summary>
        /// The print time uses the Date input type with the same width and length as PRINTDATE.
        /// </summary>
        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("打印时间")]
        [HTMLInput(Width = 155, MaxLength = 10, @required = true, UpdateRead = false)]
        public string PRINTTIME { get; set; }

        /// <summary>
        /// PRINTUSER and PRINTUSERNO follow the requester pair: a hidden 40-character name and a
        /// visible 15-character value under the same label.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("打印人")]
        [HTMLInput(MaxLength = 40, @required = true, UpdateRead = false)]
        public string PRINTUSER { get; set; }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("打印人")]
        [HTMLInput(MaxLength = 15, @required = true, UpdateRead = false)]
        public string PRINTUSERNO { get; set; }

        /// <summary>
        /// PRINTDATEBEGIN and PRINTDATEEND copy the request date range exactly: hidden, width 151,
        /// MaxLength 10. As with that pair, the order of the two bounds is not enforced here.
        /// </summary>
        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("打印日期")]
        [HTMLInput(Width = 151, MaxLength = 10, @required = true, UpdateRead = false)]
        public string PRINTDATEBEGIN { get; set; }

        [InputTypeAttribute(inputType.Date)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = true)]
        [Description("打印日期")]
        [HTMLInput(Width = 151, MaxLength = 10, @required = true, UpdateRead = false)]
        public string PRINTDATEEND { get; set; }
        /// <summary>
        /// This confirmation status is a visible text column capped at 15 characters.
        /// </summary>
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [InputTypeAttribute(inputType.Text)]
        [HTMLInput(MaxLength = 15, @required = true, UpdateRead = false)]
        [Description("上线确认状态")]
        public string UPOKSTATUS { get; set; }
        /// <summary>
        /// Although its label describes a time, this value uses the Date input type with MaxLength
        /// 10, the same as the date-only range bounds.
        /// </summary>
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [InputTypeAttribute(inputType.Date)]
        [HTMLInput(Width = 151, MaxLength = 10, @required = true, UpdateRead = false)]
        [Description("上线确认时间")]
        public string UPOKDATE { get; set; }

        /// <summary>
        /// Despite its name, the label here marks this as a stock-preparation confirmation. It is a
        /// 15-character text column, and it is the last property with grid and input attributes:
        /// FirstInFlag below carries none.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center, Width = 100, frozenColumns = false, Hidden = false)]
        [Description("备货确认")]
        [HTMLInput(MaxLength = 15, @required = true, UpdateRead = false)]
        public string PRINTFLAG { get; set; }

        /// <summary>
        /// 由于首检获得物料页面没有区间输入框， 在首检获得物料页面点击查询按钮 只需查询不为0的记录
        /// </summary>
        public string FirstInFlag { get; set; }
    }
}
