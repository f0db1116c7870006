/*
 * Holds the values and the per-property screen settings for a report on prepared forms as one MVC
 * model derived from System.Web.Mvc.Html.QDGModel, with every value kept in a plain auto-property.
 * The QMFrameWork.WebUI attributes set, per property, an input field (kind, required flag, maximum
 * length, width). For report columns they also set a grid column (width, alignment, sorting,
 * freezing). REQUESTID is the hidden primary-key column, and the seven columns from PREPAIRFORMNO
 * through MATCOUNT are marked frozen while the date, time, requester and print-status columns are
 * not. CORPCODE, the REQUIREDATEBEGIN/REQUIREDATEEND pair, LINEID, WORKSTATID, BINID and
 * WORKSTATIONNO get input settings but no grid column. The properties with no attributes sit
 * beside a coded field as extra ID, name or number values. Dates and times are strings and
 * MATCOUNT is the only int, so it defaults to 0 while every other property starts as null.
 */
namespace TELVENEX.PLP.Web.Models.Bus
{
    //条码信息表(V_REPORT_PREPAIR_FORM)-报表查询
    public class ReportPrepairFormModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [QMFrameWork.WebUI.Attribute.Description("主键")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, PrimaryKey = true)]
        public string REQUESTID { get; set; }
        /// <summary>
        /// 生成条码号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("生成条码号")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string PREPAIRFORMNO { get; set; }

        /// <summary>
        /// 要货条码号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货条码号")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string MATHU { get; set; }

        /// <summary>
        /// 单据信息表(AA_MATERIALINFO)-零件号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件号")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 18,Width=155)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string MATERIALNO { get; set; }
        /// <summary>
        /// 单据信息表(AA_MATERIALINFO)-零件号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件号")]
        public string HidMATERIALNO { get; set; }

        /// <summary>
        /// No attribute is applied here, so unlike MATERIALNO this property gets no description,
        /// input field or grid column settings; it is a plain string that stays null unless
        /// assigned.
        /// </summary>
        public string MATERIALID { get; set; }

        /// <summary>
        /// Also attribute-free, so it adds no grid column; MATERIALNO remains the only material
        /// value set up for display, with a 100-wide column and a 155-wide input capped at 18
        /// characters.
        /// </summary>
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-工厂编号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string WERKSNO { get; set; }

        /// <summary>
        /// Plain companion to WERKSNO, with no attributes; WERKSNO itself takes at most 7
        /// characters in a 160-wide input, a limit that does not apply here since no HTMLInput is
        /// declared.
        /// </summary>
        public string WERKSID { get; set; }

        /// <summary>
        /// Like WERKSID, declares nothing for the input or grid settings, so the plant column set
        /// up for the grid stays WERKSNO alone.
        /// </summary>
        public string WERKSNAME { get; set; }

        /// <summary>
        /// 对应表：SYS_DATADICDETAIL
        /// 对应数据库字段:PLACEDISNO
        ///数据字典 要发物料的发物地
        ///(T92) 
        /// </summary>

        [QMFrameWork.WebUI.Attribute.Description("要货地")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string PLACEDISNO { get; set; }


        /// <summary>
        /// 数据库字段:SENDPLACENO
        ///为生产线二级库的名称    D3P3BU01
        /// </summary>

        [QMFrameWork.WebUI.Attribute.Description("发货地")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 3, Width = 155)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string SENDPLACENO { get; set; }
        /// <summary>
        /// Attribute-free partner of SENDPLACENO; SENDPLACENO declares a 3-character maximum, while
        /// a value kept here is not limited by any declared MaxLength.
        /// </summary>
        public string SENDPLACEID { get; set; }

        /// <summary>
        /// Carries no screen settings either, so SENDPLACENO stays the sole send-place column,
        /// declared right after PLACEDISNO and before the right-aligned, 50-wide MATCOUNT column.
        /// </summary>
        public string SENDPLACENAME { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-数量
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("数量")]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 22)]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = true, Sortable = true, Width = 50, DataAlign = QMFrameWork.WebUI.DataAlign.right)]
        public int MATCOUNT { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-要货日期
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货日期")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        public string REQUESTDATA { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-要货时间
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货时间")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        public string REQUESTTIME { get; set; }


        /// <summary>
        /// 到货日期
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("到货日期")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        public string ARRIVALDATA { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-到货时间
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("到货时间")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        public string ARRIVALTIME { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-要货人
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货人")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string REQUESTUSER { get; set; }

        /// <summary>
        /// 单据信息表(V_REPORT_PREPAIR_FORM)-打印状态
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("打印状态")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true)]
        [QMFrameWork.WebUI.Attribute.DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string LOOKCARDPRINT { get; set; }

        /// <summary>
        /// 对应表：(V_REPORT_PREPAIR_FORM)
        /// 对应数据库字段:CORPCODE
        /// 编号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货地/仓库")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        public string CORPCODE { get; set; }

        /// <summary>
        /// CORPCODE, unlike the coded fields above it, has input settings but no DGColumn
        /// attribute, and this attribute-free CORPID beside it adds none either, so neither is set
        /// up as a grid column.
        /// </summary>
        public string CORPID { get; set; }

        /// <summary>
        /// Completes the CORPCODE group with no attributes; the next two properties are the only
        /// ones given dateTime inputs, yet both are strings, so their start and end values are not
        /// parsed or compared within this class.
        /// </summary>
        public string CORPNAME { get; set; }

        /// <summary>
        /// 对应表：V_REPORT_PREPAIR_FORM
        /// 对应数据库字段:REQUIREDATEBEGIN
        /// 要求送达日期(起)
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货日期(起)")]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.dateTime)]

        public string REQUIREDATEBEGIN { get; set; }

        /// <summary>
        /// 对应表：V_REPORT_PREPAIR_FORM
        /// 对应数据库字段:REQUIREDATEEND
        /// 要求送达日期(止)
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货日期(止)")]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.dateTime)]

        public string REQUIREDATEEND { get; set; }

        /// <summary>
        /// 所属线路
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("所属线路")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string LINEID { get; set; }

        /// <summary>
        /// 工位主键
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工位主键")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string WORKSTATID { get; set; }

        /// <summary>
        /// 库位主键
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("库位主键")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string BINID { get; set; }

        /// <summary>
        /// Plain string next to BINID, which has a 36-character input limit; with no attributes of
        /// its own, BINNO is not bounded by that limit and is not set up as an input or grid
        /// column.
        /// </summary>
        public string BINNO { get; set; }

        /// <summary>
        /// 工位
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工位")]
        [QMFrameWork.WebUI.Attribute.InputType(inputType = QMFrameWork.WebUI.inputType.input)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(UpdateRead = false, required = true, MaxLength = 5)]
        public string WORKSTATIONNO { get; set; }
    }
}
