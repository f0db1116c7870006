/*
 * Holds one record as QDGModel properties whose attributes declare an input type, grid column
 * layout and description per field; REQUESTID is a hidden primary key. The grid columns from
 * PREPAIRFORMNO through MATCOUNT are frozen, and the request, arrival, user and print-status
 * columns after them are not. CORPCODE, the requirement-date pair, LINEID, WORKSTATID, BINID and
 * WORKSTATIONNO carry input attributes but no DGColumn, and the ID and NAME companions of the code
 * fields carry no attributes at all. The class has no constructor or logic, and no property has an
 * initializer.
 */
using System.Web;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 要货地/供货地按照零件批量打印看板
    /// </summary>
    public class ReportPrepairFormModel : QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        /// <value>主键</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("主键")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string REQUESTID { get; set; }

        /// <summary>
        /// 生成条码号
        /// </summary>
        /// <value>生成条码号</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [Description("生成条码号")]
        public string PREPAIRFORMNO { get; set; }

        /// <summary>
        /// 要货条码号
        /// </summary>
        /// <value>要货条码号</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
        [Description("要货条码号")]
        public string MATHU { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        /// <value>零件号</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 18, UpdateRead = false, Width = 155)]
        [Description("零件号")]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// Has no attributes, so among the material fields only MATERIALNO declares input, grid and
        /// description settings; this value rides alongside it as plain data.
        /// </summary>
        public string MATERIALID { get; set; }

        /// <summary>
        /// Unattributed name companion of MATERIALNO, left null until something assigns it since
        /// the class never fills it.
        /// </summary>
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// Plant code, frozen like the other identifying columns, with an input width of 160
        /// against 155 for MATERIALNO and SENDPLACENO.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false, Width = 160)]
        [Description("工厂")]
        public string WERKSNO { get; set; }
        /// <summary>
        /// WERKSID and WERKSNAME repeat the unattributed ID and NAME pattern of the material
        /// fields, so only WERKSNO reaches the grid or input settings.
        /// </summary>
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }

        /// <summary>
        /// Frozen destination code with an input MaxLength of 6; unlike WERKSNO and SENDPLACENO it
        /// has no ID or NAME companion properties.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 6, UpdateRead = false)]
        [Description("要货地")]
        public string PLACEDISNO { get; set; }

        /// <summary>
        /// Sending-place code limited to 3 characters in input, with SENDPLACEID and SENDPLACENAME
        /// below as its unattributed companions.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false, Width = 155)]
        [Description("发货地")]
        public string SENDPLACENO { get; set; }
        /// <summary>
        /// SENDPLACEID and SENDPLACENAME carry no attributes, so they declare no column or input of
        /// their own.
        /// </summary>
        public string SENDPLACEID { get; set; }
        public string SENDPLACENAME { get; set; }
        /// <summary>
        /// The only int property and the only right-aligned column here, so an unassigned count
        /// reads 0 rather than null; its column width of 50 is the narrowest in the class.
        /// </summary>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 50, DataAlign = DataAlign.right, frozenColumns = true)]
        [HTMLInput(required = true, MaxLength = 22, UpdateRead = false)]
        [Description("数量")]
        public int MATCOUNT { get; set; }

        /// <summary>
        /// 要货日期
        /// </summary>
        /// <value>要货日期</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("要货日期")]
        public string REQUESTDATA { get; set; }

        /// <summary>
        /// 要货时间
        /// </summary>
        /// <value>要货时间</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("要货时间")]
        public string REQUESTTIME { get; set; }

        /// <summary>
        /// 到货日期
        /// </summary>
        /// <value>到货日期</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("到货日期")]
        public string ARRIVALDATA { get; set; }

        /// <summary>
        /// 到货时间
        /// </summary>
        /// <value>到货时间</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("到货时间")]
        public string ARRIVALTIME { get; set; }

        /// <summary>
        /// 要货人
        /// </summary>
        /// <value>要货人</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("要货人")]
        public string REQUESTUSER { get; set; }

        /// <summary>
        /// 打印状态
        /// </summary>
        /// <value>打印状态</value>
        [InputTypeAttribute(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("打印状态")]
        public string LOOKCARDPRINT { get; set; }

        /// <summary>
        /// 要货地/仓库
        /// </summary>
        /// <value>要货地/仓库</value>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false, Width = 160)]
        [Description("要货地/仓库")]
        public string CORPCODE { get; set; }
        /// <summary>
        /// CORPID and CORPNAME are unattributed companions of CORPCODE, which has input and
        /// description attributes but no DGColumn, so none of the three declares a grid column.
        /// </summary>
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        /// <summary>
        /// REQUIREDATEBEGIN and REQUIREDATEEND form a doubledatetimer pair without DGColumn; the
        /// end field's description is the separator ～, so together they label one from-to
        /// requirement-date range apart from the REQUESTDATA grid column.
        /// </summary>
        [InputTypeAttribute(inputType.doubledatetimer)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false, Width = 160)]
        [Description("要货日期")]
        public string REQUIREDATEBEGIN { get; set; }
        /// <summary>
        /// End of the requirement-date pair, sharing the begin field's width of 160 and MaxLength
        /// of 7.
        /// </summary>
        [InputTypeAttribute(inputType.doubledatetimer)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false, Width = 160)]
        [Description("～")]
        public string REQUIREDATEEND { get; set; }

        /// <summary>
        /// 所属线路
        /// </summary>
        /// <value>所属线路</value>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [Description("所属线路")]
        public string LINEID { get; set; }

        /// <summary>
        /// 工位主键
        /// </summary>
        /// <value>工位主键</value>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [Description("工位主键")]
        public string WORKSTATID { get; set; }

        /// <summary>
        /// 库位主键
        /// </summary>
        /// <value>库位主键</value>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [Description("库位主键")]
        public string BINID { get; set; }
        /// <summary>
        /// Unattributed, while BINID above carries input attributes; the two are separate
        /// auto-properties and nothing in the class keeps them consistent.
        /// </summary>
        public string BINNO { get; set; }

        /// <summary>
        /// 工位
        /// </summary>
        /// <value>工位</value>
        [InputTypeAttribute(inputType.text)]
        [HTMLInput(required = true, MaxLength = 5, UpdateRead = false)]
        [Description("工位")]
        public string WORKSTATIONNO { get; set; }
    }
}
