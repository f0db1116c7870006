/*
 * Holds one row of a report on request and stocking timing, where every value is kept as a string
 * in a private field behind a plain get/set property. There is no logic here: the class only
 * carries data and annotations. Each property is tagged with attributes from the QMFrameWork.WebUI
 * library. HTMLInput sets input limits such as MaxLength and required, DGColumn sets grid column
 * layout (width, hidden, frozen, sortable, alignment), and Description and InputType give a label
 * and an input kind. The class derives from QDGModel, so framework code working with that base
 * type can use these annotations.
 */
namespace TELVENEX.Report.Web.Models
{
    using QMFrameWork.WebUI;
    using QMFrameWork.WebUI.Attribute;
    using System.Web.Mvc.Html;

    /// <summary>
    /// 要货备货超时汇总Model
    /// </summary>
    public class MatBackUpModel : QDGModel
    {
        #region 属性(依据列表MD_BACKUP)


        /// <summary>
        /// Every property below follows the same pattern: a private backing field followed by an
        /// annotated public property that only reads and writes it, with no validation or
        /// conversion. REQUESTID is a frozen but hidden grid column. Its MaxLength is 0, unlike the
        /// fixed limits set on REQUESTBATCH and the other code fields.
        /// </summary>
        private string requestId;
        /// <summary>
        /// 要货编码_ID
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = true, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("主键"), InputType(inputType.Text)]
        public string REQUESTID { get { return requestId; } set { requestId = value; } }
        /// <summary>
        /// REQUESTBATCH is frozen and visible at width 150. MATHU, declared much later, is the only
        /// other frozen visible column, so the frozen group is not contiguous in declaration order.
        /// </summary>
        private string requestBatch;
        /// <summary>
        /// 要货批次
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 20, required = true)]
        [DGColumn(frozenColumns = true, Width = 150, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("要货批次"), InputType(inputType.Text)]
        public string REQUESTBATCH { get { return requestBatch; } set { requestBatch = value; } }
        /// <summary>
        /// CORPCODE is the visible warehouse column with a 4-character limit. CORPNAME and CORPID
        /// carry the same Description label but are hidden. The WERKS and LINE groups below repeat
        /// this pattern: the code is shown, while the ID and name stay hidden.
        /// </summary>
        private string corpCode;
        /// <summary>
        /// 仓库编号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 4, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("仓库"), InputType(inputType.Text)]
        public string CORPCODE { get { return corpCode; } set { corpCode = value; } }
        /// <summary>
        /// This hidden column has MaxLength 0 and shares its Description label with CORPCODE and
        /// CORPID. Code that looks up columns by label will find three matches for this label.
        /// </summary>
        private string corpName;
        /// <summary>
        /// 仓库名称
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("仓库"), InputType(inputType.Text)]
        public string CORPNAME { get { return corpName; } set { corpName = value; } }
        /// <summary>
        /// CORPID is hidden in the grid and shares its label with CORPCODE and CORPNAME.
        /// </summary>
        private string corpId;
        /// <summary>
        /// 仓库ID
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("仓库"), InputType(inputType.Text)]
        public string CORPID { get { return corpId; } set { corpId = value; } }
        /// <summary>
        /// WERKSID is hidden. Among the three properties labelled with the same text, only WERKSNO
        /// is visible.
        /// </summary>
        private string werksId;
        /// <summary>
        /// 工厂ID
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("工厂"), InputType(inputType.Text)]
        public string WERKSID { get { return werksId; } set { werksId = value; } }
        /// <summary>
        /// WERKSNO is the visible factory column, limited to 4 characters like CORPCODE and LINENO.
        /// </summary>
        private string werksNo;
        /// <summary>
        /// 工厂编号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 4, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("工厂"), InputType(inputType.Text)]
        public string WERKSNO { get { return werksNo; } set { werksNo = value; } }
        /// <summary>
        /// WERKSNAME is hidden and has MaxLength 0, following the same pattern as CORPNAME.
        /// </summary>
        private string werksName;
        /// <summary>
        /// 工厂名称
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("工厂"), InputType(inputType.Text)]
        public string WERKSNAME { get { return werksName; } set { werksName = value; } }
        /// <summary>
        /// LINEID is hidden. LINENO is the visible member of the route group.
        /// </summary>
        private string lineId;
        /// <summary>
        /// 路线ID
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("路线"), InputType(inputType.Text)]
        public string LINEID { get { return lineId; } set { lineId = value; } }
        /// <summary>
        /// LINENO is the visible route column with a 4-character limit.
        /// </summary>
        private string lineNo;
        /// <summary>
        /// 路线号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 4, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("路线"), InputType(inputType.Text)]
        public string LINENO { get { return lineNo; } set { lineNo = value; } }
        /// <summary>
        /// LINENAME is hidden and has MaxLength 0.
        /// </summary>
        private string lineName;
        /// <summary>
        /// 路线名称
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("路线"), InputType(inputType.Text)]
        public string LINENAME { get { return lineName; } set { lineName = value; } }
        /// <summary>
        /// MATERIALNO is visible with an 18-character limit at width 150. MATERIALID shares its
        /// Description label but is hidden.
        /// </summary>
        private string materialNo;
        /// <summary>
        /// 零件号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 18, required = true)]
        [DGColumn(frozenColumns = false, Width = 150, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("零件号"), InputType(inputType.Text)]
        public string MATERIALNO { get { return materialNo; } set { materialNo = value; } }
        /// <summary>
        /// MATERIALID is hidden in the grid but keeps width 150, the same width as MATERIALNO.
        /// </summary>
        private string materialId;
        /// <summary>
        /// 零件ID
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 150, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("零件号"), InputType(inputType.Text)]
        public string MATERIALID { get { return materialId; } set { materialId = value; } }
        /// <summary>
        /// MATERIALNAME is hidden, and its label differs from the one shared by MATERIALNO and
        /// MATERIALID.
        /// </summary>
        private string materialName;
        /// <summary>
        /// 物料名称_ID
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 0, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("零件名称"), InputType(inputType.Text)]
        public string MATERIALNAME { get { return materialName; } set { materialName = value; } }
        /// <summary>
        /// MATHU is frozen and visible at width 150, with a 20-character limit.
        /// </summary>
        private string matHu;
        /// <summary>
        /// 零件条码号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 20, required = true)]
        [DGColumn(frozenColumns = true, Width = 150, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("条码号"), InputType(inputType.Text)]
        public string MATHU { get { return matHu; } set { matHu = value; } }
        /// <summary>
        /// WORKSTATIONNO is visible with a 10-character limit.
        /// </summary>
        private string workstationNo;
        /// <summary>
        /// 工位号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 10, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("工位"), InputType(inputType.Text)]
        public string WORKSTATIONNO { get { return workstationNo; } set { workstationNo = value; } }
        /// <summary>
        /// BINNO is visible with a 5-character limit.
        /// </summary>
        private string binNo;
        /// <summary>
        /// 库位号
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 5, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = false, Sortable = true, DataAlign = DataAlign.center)]
        [Description("库位"), InputType(inputType.Text)]
        public string BINNO { get { return binNo; } set { binNo = value; } }
        /// <summary>
        /// REQUESTUSER is hidden in the grid and allows up to 40 characters, the longest limit in
        /// this class.
        /// </summary>
        private string requestUser;
        /// <summary>
        /// 要货人
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 40, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, Sortable = true, DataAlign = DataAlign.center)]
        [Description("要货人"), InputType(inputType.Text)]
        public string REQUESTUSER { get { return requestUser; } set { requestUser = value; } }
        /// <summary>
        /// REQUESTDATE is declared as a Datetime input but stored as a string. Its MaxLength of 16
        /// matches a yyyy-MM-dd HH:mm value, which is 10 + 1 + 5 = 16 characters. Its DGColumn sets
        /// no Hidden value.
        /// </summary>
        private string requestDate;
        /// <summary>
        /// 要货时间(2018-01-01 08:00)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [Description("要货时间"), InputType(inputType.Datetime)]
        public string REQUESTDATE { get { return requestDate; } set { requestDate = value; } }
        /// <summary>
        /// REQUESTDATEBEGIN and REQUESTDATEEND share one Description label and are both hidden grid
        /// columns with input width 151. MaxLength 10 is the length of a yyyy-MM-dd value.
        /// </summary>
        private string requestDateBegin;
        /// <summary>
        /// 要货开始日期(2018-01-01 00:00:00)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 10, required = true, Width = 151)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, DataAlign = DataAlign.center, Sortable = true)]
        [Description("要货日期"), InputType(inputType.Datetime)]
        public string REQUESTDATEBEGIN { get { return requestDateBegin; } set { requestDateBegin = value; } }
        /// <summary>
        /// REQUESTDATEEND uses the same limits as REQUESTDATEBEGIN: MaxLength 10, hidden in the
        /// grid and input width 151.
        /// </summary>
        private string requestDateEnd;
        /// <summary>
        /// 要货结束日期(2018-01-01 23:59:59)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 10, required = true, Width = 151)]
        [DGColumn(frozenColumns = false, Width = 100, Hidden = true, DataAlign = DataAlign.center, Sortable = true)]
        [Description("要货日期"), InputType(inputType.Datetime)]
        public string REQUESTDATEEND { get { return requestDateEnd; } set { requestDateEnd = value; } }
        /// <summary>
        /// BHDATE is a string with the same 16-character limit as REQUESTDATE and OKDATE.
        /// </summary>
        private string bhDate;
        /// <summary>
        /// 备货确认时间(2018-01-01 08:00)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [Description("备货确认时间"), InputType(inputType.Datetime)]
        public string BHDATE { get { return bhDate; } set { bhDate = value; } }
        /// <summary>
        /// BHOVERFLAG names the grid formatter formatPrice1, while SXOVERFLAG names formatPrice.
        /// The two flag columns therefore refer to different formatter names, and a change to one
        /// format name does not carry over to the other.
        /// </summary>
        private string bhOverFlag;
        /// <summary>
        /// 备货是否超时
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true, FormatStyle = "formatPrice1")]
        [Description("备货超时状态"), InputType(inputType.Datetime)]
        public string BHOVERFLAG { get { return bhOverFlag; } set { bhOverFlag = value; } }
        /// <summary>
        /// BHOVERDATE is stored as a string, so any arithmetic or sorting on it as a number has to
        /// convert it first.
        /// </summary>
        private string bhOverDate;
        /// <summary>
        /// 备货超时时间(分)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [Description("备货超时时间(分)"), InputType(inputType.Datetime)]
        public string BHOVERDATE { get { return bhOverDate; } set { bhOverDate = value; } }
        /// <summary>
        /// OKDATE uses the same 16-character limit as BHDATE.
        /// </summary>
        private string okDate;
        /// <summary>
        /// 零件上线确认时间(2018-01-01 08:00)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [Description("上线确认时间"), InputType(inputType.Datetime)]
        public string OKDATE { get { return okDate; } set { okDate = value; } }
        /// <summary>
        /// SXOVERFLAG uses the formatter name formatPrice, unlike BHOVERFLAG, which uses
        /// formatPrice1.
        /// </summary>
        private string sxOverFlag;
        /// <summary>
        /// 零件上线是否超时
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true, FormatStyle = "formatPrice")]
        [Description("上线超时状态"), InputType(inputType.Datetime)]
        public string SXOVERFLAG { get { return sxOverFlag; } set { sxOverFlag = value; } }
        /// <summary>
        /// SXOVERDATE is a string, like BHOVERDATE, with a MaxLength of 16.
        /// </summary>
        private string sxOverDate;
        /// <summary>
        /// 零件上线超时时间(分)
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 16, required = true)]
        [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [Description("上线超时时间(分)"), InputType(inputType.Datetime)]
        public string SXOVERDATE { get { return sxOverDate; } set { sxOverDate = value; } }

        /// <summary>
        /// BHOVERSTATE has no DGColumn attribute, unlike the properties above, so no grid column
        /// settings are declared for it. It is an Option input with a one-character limit. Its
        /// choices come from the JsonUtl path with kind=BHOVERSTATE, and it reuses the label of
        /// BHOVERFLAG.
        /// </summary>
        private string bhOverState;
        /// <summary>
        /// 备货超时状态
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 1, required = true, JsonUtl = "/Dict/GetFixedComboxSource?kind=BHOVERSTATE")]
        [Description("备货超时状态"), InputType(inputType.Option)]
        public string BHOVERSTATE { get { return bhOverState; } set { bhOverState = value; } }
        /// <summary>
        /// SXOVERSTATE mirrors BHOVERSTATE. It has no grid column, uses a one-character Option
        /// input, and draws its choices from the same path with kind=SXOVERSTATE.
        /// </summary>
        private string sxOverState;
        /// <summary>
        /// 上线超时状态
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 1, required = true, JsonUtl = "/Dict/GetFixedComboxSource?kind=SXOVERSTATE")]
        [Description("上线超时状态"), InputType(inputType.Option)]
        public string SXOVERSTATE { get { return sxOverState; } set { sxOverState = value; } }

        /// <summary>
        /// FirstInFlag carries no attributes at all, so none of the input or grid settings used
        /// above are declared for it. Its name is mixed-case, unlike the other properties, and C#
        /// member names are case-sensitive, so lookups by exact name must use FirstInFlag.
        /// </summary>
        private string firstInFlag;
        /// <summary>
        /// 是否首次扫描入库：1位是
        /// </summary>
        public string FirstInFlag { get { return firstInFlag; } set { firstInFlag = value; } }
        #endregion
    }
}
