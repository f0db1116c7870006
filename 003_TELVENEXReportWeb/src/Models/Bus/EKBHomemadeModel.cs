/*
 * Carries one material request record, with 备货单号, 物料条码, 物料号, 工厂, 要货地, 发货地, 数量, the request and
 * arrival dates and times and the print state, followed by the filter values under the 查询条件
 * marker. Every property is a plain get/set over a private field or an auto-property, with no
 * logic between them. The class derives from QDGModel, and its settings sit in attributes:
 * DGColumn gives column width, sorting, freezing and alignment; HTMLInput and InputType give the
 * input rules; Description gives the label. Nothing here checks values, so required and MaxLength
 * hold only as far as the code that reads these attributes enforces them.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models.Bus
{
    public class EKBHomemadeModel : QDGModel
    {
        /// <summary>
        /// Record key: DGColumn sets Hidden and PrimaryKey, and HTMLInput requires a value of at
        /// most 36 characters. It is the only property here flagged PrimaryKey.
        /// </summary>
        private string _REQUESTID;
        /// <summary>
        /// 唯一标识-生成
        /// </summary>        
        [DGColumn(Hidden = true, PrimaryKey = true), Description("主键"), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string REQUESTID { get { return _REQUESTID; } set { _REQUESTID = value; } }
        /// <summary>
        /// The Description label reads 生成条码号 while the summary says 备货单号, so the two texts differ;
        /// check both when changing either.
        /// </summary>
        private string _PREPAIRFORMNO;
        /// <summary>
        /// 备货单号
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 20), Description("生成条码号")]
        public string PREPAIRFORMNO { get { return _PREPAIRFORMNO; } set { _PREPAIRFORMNO = value; } }
        /// <summary>
        /// Description reads 要货条码号 against the summary's 物料条码; like PREPAIRFORMNO it allows at most
        /// 20 characters and is a frozen, sortable, right-aligned column 150 wide.
        /// </summary>
        private string _MATHU;
        /// <summary>
        /// 物料条码
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 20), Description("要货条码号")]
        public string MATHU { get { return _MATHU; } set { _MATHU = value; } }
        /// <summary>
        /// Description reads 零件号; the column is 100 wide while the input is 155 wide, with at most
        /// 18 characters.
        /// </summary>
        private string _MATERIALNO;
        /// <summary>
        /// 物料号
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width = 155), Description("零件号")]
        public string MATERIALNO { get { return _MATERIALNO; } set { _MATERIALNO = value; } }

        /// <summary>
        /// MATERIALID and MATERIALNAME carry no attributes, so unlike MATERIALNO they get no
        /// column, input or label settings; MATERIALID repeats the summary text 物料号.
        /// </summary>
        private string _MATERIALID;
        /// <summary>
        /// 物料号
        /// </summary>        
        public string MATERIALID { get { return _MATERIALID; } set { _MATERIALID = value; } }
        private string _MATERIALNAME;
        /// <summary>
        /// 物料描述
        /// </summary>        
        public string MATERIALNAME { get { return _MATERIALNAME; } set { _MATERIALNAME = value; } }
        /// <summary>
        /// WERKSNO allows 7 characters with an input 160 wide, the same limits given to CORPCODE in
        /// the query section.
        /// </summary>
        private string _WERKSNO;
        /// <summary>
        /// 工厂
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160), Description("工厂")]
        public string WERKSNO { get { return _WERKSNO; } set { _WERKSNO = value; } }
        /// <summary>
        /// WERKSID and WERKSNAME are unattributed companions of WERKSNO, and all three share the
        /// summary 工厂.
        /// </summary>
        private string _WERKSID;
        /// <summary>
        /// 工厂
        /// </summary>        
        public string WERKSID { get { return _WERKSID; } set { _WERKSID = value; } }
        private string _WERKSNAME;
        /// <summary>
        /// 工厂
        /// </summary>        
        public string WERKSNAME { get { return _WERKSNAME; } set { _WERKSNAME = value; } }
        /// <summary>
        /// PLACEDISNO allows at most 6 characters and, unlike WERKSNO and SENDPLACENO, has no ID or
        /// NAME companion.
        /// </summary>
        private string _PLACEDISNO;
        /// <summary>
        /// 要货地
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 6), Description("要货地")]
        public string PLACEDISNO { get { return _PLACEDISNO; } set { _PLACEDISNO = value; } }
        /// <summary>
        /// SENDPLACENO allows at most 3 characters; SENDPLACEID and SENDPLACENAME below are its
        /// unattributed companions.
        /// </summary>
        private string _SENDPLACENO;
        /// <summary>
        /// 发货地
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 3, Width = 155), Description("发货地")]
        public string SENDPLACENO { get { return _SENDPLACENO; } set { _SENDPLACENO = value; } }
        private string _SENDPLACEID;
        /// <summary>
        /// 发货地
        /// </summary>        
        public string SENDPLACEID { get { return _SENDPLACEID; } set { _SENDPLACEID = value; } }
        private string _SENDPLACENAME;
        /// <summary>
        /// 发货地
        /// </summary>        
        public string SENDPLACENAME { get { return _SENDPLACENAME; } set { _SENDPLACENAME = value; } }
        /// <summary>
        /// MATCOUNT is the only int property, so it is 0 rather than null when unset. Its InputType
        /// is still 文本 with MaxLength 22, and its column is centred and 50 wide.
        /// </summary>
        private int _MATCOUNT;
        /// <summary>
        /// 数量
        /// </summary>        
        [DGColumn(frozenColumns = true, Sortable = true, Width = 50, DataAlign = DataAlign.Center), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true, MaxLength = 22), Description("数量")]
        public int MATCOUNT { get { return _MATCOUNT; } set { _MATCOUNT = value; } }

        /// <summary>
        /// Dates and times are stored as strings in separate DATA and TIME properties, so no format
        /// is enforced and no order between 要货 and 到货 is checked here. These four columns set
        /// frozenColumns = false and give no MaxLength.
        /// </summary>
        private string _REQUESTDATA;
        /// <summary>
        /// 要货日期
        /// </summary>        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true), Description("要货日期")]
        public string REQUESTDATA { get { return _REQUESTDATA; } set { _REQUESTDATA = value; } }
        private string _REQUESTTIME;
        /// <summary>
        /// 要货时间
        /// </summary>        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true), Description("要货时间")]
        public string REQUESTTIME { get { return _REQUESTTIME; } set { _REQUESTTIME = value; } }
        private string _ARRIVALDATA;
        /// <summary>
        /// 到货日期
        /// </summary>        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true), Description("到货日期")]
        public string ARRIVALDATA { get { return _ARRIVALDATA; } set { _ARRIVALDATA = value; } }
        private string _ARRIVALTIME;
        /// <summary>
        /// 到货时间
        /// </summary>        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true), Description("到货时间")]
        public string ARRIVALTIME { get { return _ARRIVALTIME; } set { _ARRIVALTIME = value; } }
        /// <summary>
        /// The print state is a free string labelled 打印状态. Like the date and time fields, it is an
        /// unfrozen column with no MaxLength.
        /// </summary>
        private string _LOOKCARDPRINT;
        /// <summary>
        /// 看板打印情况
        /// </summary>        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Right), InputType(inputType.文本), HTMLInput(UpdateRead = false, required = true), Description("打印状态")]
        public string LOOKCARDPRINT { get { return _LOOKCARDPRINT; } set { _LOOKCARDPRINT = value; } }

        //查询条件
        private string _CORPCODE;
        /// <summary>
        /// 单位CODE
        /// </summary>        
        [InputType(inputType.文本), HTMLInput(required = true, UpdateRead = false, MaxLength = 7, Width = 160), Description("要货地/仓库")]
        public string CORPCODE { get { return _CORPCODE; } set { _CORPCODE = value; } }
        /// <summary>
        /// 单位ID
        /// </summary>        
        public string CORPID { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>        
        public string CORPNAME { get; set; }

        /// <summary>
        /// REQUIREDATEBEGIN and REQUIREDATEEND bound one 要货日期 range, both with InputType 时间; the
        /// end's Description is only '～'. Both are strings, so nothing here checks that begin comes
        /// before end.
        /// </summary>
        private string _REQUIREDATEBEGIN;
        /// <summary>
        /// 要货日期
        /// </summary>        
        [InputType(inputType.时间), HTMLInput(required = true, UpdateRead = false, Width = 160), Description("要货日期")]
        public string REQUIREDATEBEGIN { get { return _REQUIREDATEBEGIN; } set { _REQUIREDATEBEGIN = value; } }
        private string _REQUIREDATEEND;
        /// <summary>
        /// 要货日期
        /// </summary>        
        [InputType(inputType.时间), HTMLInput(required = true, UpdateRead = false, Width = 160), Description("～")]
        public string REQUIREDATEEND { get { return _REQUIREDATEEND; } set { _REQUIREDATEEND = value; } }

        /// <summary>
        /// LINEID, WORKSTATID and BINID each require a value of at most 36 characters and have no
        /// DGColumn, so they carry no column settings.
        /// </summary>
        private string _LINEID;
        /// <summary>
        /// 所属线路
        /// </summary>        
        [InputType(inputType.文本), HTMLInput(required = true, UpdateRead = false, MaxLength = 36), Description("所属线路")]
        public string LINEID { get { return _LINEID; } set { _LINEID = value; } }
        private string _WORKSTATID;
        /// <summary>
        /// 工位主键
        /// </summary>        
        [InputType(inputType.文本), HTMLInput(required = true, UpdateRead = false, MaxLength = 36), Description("工位主键")]
        public string WORKSTATID { get { return _WORKSTATID; } set { _WORKSTATID = value; } }
        private string _BINID;
        /// <summary>
        /// 库位主键
        /// </summary>        
        [InputType(inputType.文本), HTMLInput(required = true, UpdateRead = false, MaxLength = 36), Description("库位主键")]
        public string BINID { get { return _BINID; } set { _BINID = value; } }
        /// <summary>
        /// BINNO has no attributes, unlike BINID above.
        /// </summary>
        private string _BINNO;
        /// <summary>
        /// 库位编码
        /// </summary>        
        public string BINNO { get { return _BINNO; } set { _BINNO = value; } }
        /// <summary>
        /// WORKSTATIONNO allows at most 5 characters and sits beside the 36-character WORKSTATID.
        /// </summary>
        private string _WORKSTATIONNO;
        /// <summary>
        /// 工位
        /// </summary>        
        [InputType(inputType.文本), HTMLInput(required = true, UpdateRead = false, MaxLength = 5), Description("工位")]
        public string WORKSTATIONNO { get { return _WORKSTATIONNO; } set { _WORKSTATIONNO = value; } }
    }
}
