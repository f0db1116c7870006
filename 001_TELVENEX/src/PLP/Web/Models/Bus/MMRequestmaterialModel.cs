/*
 * Holds one material request record, with its part, batch, factory, warehouse, line, workstation,
 * storage bin, people, timestamps and single-character flags, as properties of a QDGModel
 * subclass. Attributes on each property declare its input kind (text, hidden, select or date),
 * required flag, maximum length and width, and for some, DGColumn settings such as frozen,
 * sortable, width, alignment and date format. Several concepts appear as ID, number and name
 * variants that share one description, such as part, factory, warehouse, bin and workstation.
 * Properties with no attributes carry extra values, such as list strings, hidden values and
 * messages.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;

namespace TELVENEX.PLP.Web.Models.Bus
{

    /// <summary>
    /// MMRequestmaterialModel:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class MMRequestmaterialModel : System.Web.Mvc.Html.QDGModel
    {

        /// <summary>
        /// Primary key of the request, marked hidden in both the input and the DGColumn attribute;
        /// its 36-character limit matches the request-user fields.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36), InputType(inputType.Hide)]
        [DGColumn(Hidden = true, PrimaryKey = true), Description("要料主键")]
        public string REQUESTID { get; set; }

        [InputType(inputType.Text), Description("")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string REQUESTBATCHID { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), Description("要货批次")]
        [InputType(inputType.Text)]
        public string REQUESTBATCH { get; set; }

        /// <summary>
        /// Shares the part-number description with MATERIALNO and R3MATERIALNO, but has no
        /// InputType or DGColumn attribute, unlike those two.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), Description("零件号")]

        public string MATERIALID { get; set; }

        /// <summary>
        /// One of five properties whose DGColumn sets frozenColumns to true, together with MATHU,
        /// WORKSTATIONNO, BINNO and R3MATERIALNO.
        /// </summary>
        [InputType(inputType.Text), Description("零件号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// Request status is held as a single character, the same one-character limit used by the
        /// print, online, confirm and type flags below.
        /// </summary>
        [Description("要料状态")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string REQUESTMATSTATUS { get; set; }

        /// <summary>
        /// Select input with no required setting and a limit of three characters, matching
        /// LINENAME; its text counterpart is LINENO.
        /// </summary>
        [Description("所属线路")]
        [HTMLInput(UpdateRead = false, Width = 155, MaxLength = 3)]
        [InputType(inputType.Select)]
        public string LINEID { get; set; }

        /// <summary>
        /// Factory is split across WERKSNAME, WERKSNO and WERKSID; only WERKSID is a select input
        /// and has a DGColumn entry.
        /// </summary>
        [InputType(inputType.Text), Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string WERKSNAME { get; set; }

        [Description("零件条码号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20),
       InputType(inputType.Text)]
        public string MATHU { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5), Description("工位")]
        [InputType(inputType.Text), DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        public string WORKSTATIONNO { get; set; }

        [InputType(inputType.Select)]
        [HTMLInput(UpdateRead = false, Width = 155, MaxLength = 5), Description("工位")]
        public string WORKSTATID { get; set; }

        /// <summary>
        /// The only factory variant whose input names a JsonUtl dictionary source, queried with
        /// kind=corp.
        /// </summary>
        [Description("工厂")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetDictList?kind=corp")]
        public string WERKSNO { get; set; }

        [InputType(inputType.Select)]
        [HTMLInput(UpdateRead = false, Width = 155, MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [Description("工厂")]
        public string WERKSID { get; set; }

        /// <summary>
        /// Described as warehouse and shown as a DGColumn, alongside the CORPID select and the
        /// CORPNAME text variants.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4),
       InputType(inputType.Text), Description("仓库")]
        public string CORPCODE { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4), Description("路线")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        public string LINENO { get; set; }

        /// <summary>
        /// BINID and BINNO both describe the storage bin; only BINNO has a DGColumn entry, and it
        /// is frozen.
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10), Description("库位")]
        public string BINID { get; set; }

        [InputType(inputType.Text), Description("库位")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        public string BINNO { get; set; }

        [Description("要料人员")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.Text)]
        public string REQUESTUSER { get; set; }

        /// <summary>
        /// Shares the request-user description and 36-character limit with REQUESTUSER, but only
        /// this variant has a DGColumn entry.
        /// </summary>
        [Description("要料人员")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        public string strRequestUser { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset value is DateTime.MinValue; the DGColumn format
        /// yyyy-MM-dd has no time part, so only the date is shown.
        /// </summary>
        [Description("要料时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 19)]
        [InputType(inputType.Text)]
        public DateTime REQUESTDATE { get; set; }

        /// <summary>
        /// Start of a date range, held as a string with a Date input, unlike the DateTime
        /// REQUESTDATE, so it can be null or empty.
        /// </summary>
        [Description("开始时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 155)]
        [InputType(inputType.Date)]
        public string BEGREQUESTDATE { get; set; }

        /// <summary>
        /// End of the date range that begins with BEGREQUESTDATE, also held as a string.
        /// </summary>
        [Description("结束时间")]
        [InputType(inputType.Date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 155)]
        public string ENDREQUESTDATE { get; set; }

        [Description("出货批次")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 30)]
        public string PROVIDEBATCH { get; set; }

        /// <summary>
        /// Described as receipt time; as a non-nullable DateTime it defaults to DateTime.MinValue
        /// when not set.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7), Description("收货时间")]
        [InputType(inputType.Text)]
        public DateTime UPDATEDATE { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36), Description("收货人")]
        [InputType(inputType.Text)]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// One of only two properties with UpdateRead set to true, the other being ReqR3No; as an
        /// int it defaults to 0.
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 4, Width = 150), Description("数量")]
        [InputType(inputType.Text)]
        public int MATCOUNT { get; set; }

        public string UTENSILNO { get; set; }

        [Description("打印完成标志")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.Text)]
        public string PRINTFLAG { get; set; }

        [Description("上线标志")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string ONLINEFLAG { get; set; }


        /// <summary>
        /// Warehouse select input whose JsonUtl names a per-user data source, unlike the kind=corp
        /// dictionary used for WERKSNO.
        /// </summary>
        [InputType(inputType.Select), Description("仓库")]
        [HTMLInput(UpdateRead = false, MaxLength = 4, JsonUtl = "/Dict/GetUserCorpComBoxDataSource")]
        public string CORPID { get; set; }

        /// <summary>
        /// CORPIDL and LINEIDL carry no attributes, so they have no input or column settings.
        /// </summary>
        public string CORPIDL { get; set; }
        public string LINEIDL { get; set; }

        [InputType(inputType.Text), Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CORPNAME { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), InputType(inputType.Text), Description("零件名称")]
        public string MATERIALNAME { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [Description("所属路线")]
        [InputType(inputType.Text)]
        public string LINENAME { get; set; }

        /// <summary>
        /// Described as a flag for skipping printing for now, held beside PRINTFLAG with the same
        /// one-character limit.
        /// </summary>
        [InputType(inputType.Text), Description("暂不打印标志")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string PRINTTEMPFLAG { get; set; }

        /// <summary>
        /// SUBMITDATE, RECEIVEEDDATE and DELREQUESTDATE are non-nullable DateTime values that
        /// default to DateTime.MinValue when unset.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 19), Description("提交时间")]
        [InputType(inputType.Text)]
        public DateTime SUBMITDATE { get; set; }

        /// <summary>
        /// Described as a confirmation flag, with RECEIVEEDDATE and RECEIVEEDUSER recording when
        /// and by whom.
        /// </summary>
        [Description("确认标识")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string RECEIVEED { get; set; }

        [Description("确认时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 19)]
        [InputType(inputType.Text)]
        public DateTime RECEIVEEDDATE { get; set; }

        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36), Description("确认人")]
        public string RECEIVEEDUSER { get; set; }

        [Description("自制件看板打印标识")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string LOOKCARDPRINT { get; set; }

        /// <summary>
        /// Send place number is a select input with required set to false, while its name
        /// counterpart is required with a three-character limit.
        /// </summary>
        [Description("发货地")]
        [InputType(inputType.Select)]
        [HTMLInput(UpdateRead = false, Width = 155, required = false)]
        public string SENDPLACENO { get; set; }

        [Description("发货地")]
        [InputType(inputType.Select)]
        [HTMLInput(UpdateRead = false, Width = 155, required = true, MaxLength = 3)]
        public string SENDPLACENAME { get; set; }

        /// <summary>
        /// Destination place number mirrors SENDPLACENO, a select input that is not required;
        /// PLACEDISNAME is a required text input.
        /// </summary>
        [InputType(inputType.Select)]
        [HTMLInput(UpdateRead = false, Width = 155, required = false)]
        [Description("要货地")]
        public string PLACEDISNO { get; set; }

        [HTMLInput(UpdateRead = false, Width = 155, required = true, MaxLength = 6)]
        [InputType(inputType.Text)]
        [Description("要货地")]
        public string PLACEDISNAME { get; set; }

        /// <summary>
        /// Per its description, 0 marks stock-list printing and 1 marks self-made-part printing.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.Text), Description("区分备货单打印与自制件打印（0：备货单；1：自制件）")]
        public string FLGZIZHI { get; set; }

        [InputType(inputType.Text), Description("删除要货时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        public DateTime DELREQUESTDATE { get; set; }

        [Description("删除要货人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        [InputType(inputType.Select)]
        public string DELREQUESTUSER { get; set; }

        /// <summary>
        /// Carries only an HTMLInput attribute, with no InputType or description; CARGOTYPEID holds
        /// the six-character variant.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string CARGOTYPE { get; set; }

        /// <summary>
        /// No attributes, so it takes no part in the input or column settings.
        /// </summary>
        public string RequestInfoList { get; set; }

        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        public string CARGOTYPEID { get; set; }

        [HTMLInput(UpdateRead = false, Width = 155, required = true, MaxLength = 6)]
        [InputType(inputType.Text), Description("零件类别")]
        public string MATSORTNAME { get; set; }

        /// <summary>
        /// Category select input that is not required, alongside the required MATSORTNAME text
        /// variant.
        /// </summary>
        [InputType(inputType.Select)]
        [Description("零件类别")]
        [HTMLInput(UpdateRead = false, Width = 155, required = false)]
        public string MATSORT { get; set; }

        /// <summary>
        /// BACKFLAG, ALERTMSG and HIDGWID have no attributes, so nothing here declares their length
        /// or input kind.
        /// </summary>
        public string BACKFLAG { get; set; }
        public string ALERTMSG { get; set; }
        public string HIDGWID { get; set; }

        /// <summary>
        /// Supplier request barcode, the second property with UpdateRead set to true, with a
        /// 20-character limit.
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        [Description("供应商要货条码")]
        public string ReqR3No { get; set; }

        /// <summary>
        /// Described as the supplier request list, with a Description attribute but no input or
        /// column settings.
        /// </summary>
        [Description("供应商要货列表")]
        public string ReqR3List { get; set; }
        /// <summary>
        /// Third part-number variant, with the same frozen, sortable DGColumn settings as
        /// MATERIALNO.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18), Description("零件号")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        public string R3MATERIALNO { get; set; }

        /// <summary>
        /// HIDMATHU and HIDJBARCODE have no attributes.
        /// </summary>
        public string HIDMATHU { get; set; }

        public string HIDJBARCODE { get; set; }
    }
}
