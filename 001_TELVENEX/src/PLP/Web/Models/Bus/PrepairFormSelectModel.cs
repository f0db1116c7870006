/*
 * Holds one flat record of string, DateTime and int auto-properties, most of them decorated with
 * attributes that set grid column options (width, sorting, freezing, alignment, date format) and
 * form input options (input kind, required, read-only on update, maximum length, width, and in two
 * places a JsonUtl data path). No method contains logic, so there is no required call order, and
 * properties do not depend on one another. The non-nullable REQUESTTIME, UPDATEDATE, SUBMITDATE,
 * RECEIVEEDDATE, DELREQUESTDATE and MATCOUNT hold DateTime.MinValue and 0 when never assigned, so
 * a reader cannot tell "not set" apart from a real value.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// Inherits from QDGModel and adds only properties. Grid attributes (DGColumn) sit on eight of
    /// them: PREPAIRFORMID, marked PrimaryKey and frozen, plus MATERIALNO, BINNO, WERKSNO,
    /// CORPCODE, LINENO, REQUESTID and REQUESTTIME. REQUESTID's column is Hidden, and only
    /// PREPAIRFORMID, MATERIALNO and BINNO set frozenColumns to true. Several values appear twice
    /// in different forms: an ID filled through a select input next to a name or number filled
    /// through a text input, as in CORPID and CORPNAME, LINEID and LINENAME, and WERKSID and
    /// WERKSNAME. When changing one of these, check its partner. The request date range is kept as
    /// the strings BEGREQUESTDATE and ENDREQUESTDATE with a date input kind, while REQUESTTIME is a
    /// DateTime formatted "yyyy-MM-dd" in the grid. No parsing or range check between the two range
    /// bounds happens in this class.
    /// </summary>
    public class PrepairFormSelectModel : QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [DGColumn(frozenColumns = true, PrimaryKey = true, Hidden = false)]
        [Description("条码号")]
        public string PREPAIRFORMID { get; set; }
          /// <summary>
        /// 零件号
        /// </summary>
          [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        [Description("零件号")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 18)]
        public string MATERIALNO { get; set; }
        /// <summary>
        /// 库位编号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        [Description("库位")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 10)]
        public string BINNO { get; set; }
        /// <summary>
        /// 工厂
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(Width = 100, frozenColumns = false, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        [Description("工厂")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 4, JsonUtl = "/Dict/GetDictList?kind=corp")]
        public string WERKSNO { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(Width = 100, frozenColumns = false, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        [Description("仓库")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 4)]
        public string CORPCODE { get; set; }
        /// <summary>
        /// 线路
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(Width = 100, frozenColumns = false, Sortable = true, DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        [Description("路线")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 4)]
        public string LINENO { get; set; }
        /// <summary>
        /// 要料主键
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [DGColumn(Hidden = true)]
        [Description("要料主键")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        public string REQUESTID { get; set; }
        /// <summary>
        /// 要料批次ID
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 18)]
        public string REQUESTBATCHID { get; set; }
        /// <summary>
        /// 配送批次编号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("要货批次")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 18)]
        public string REQUESTBATCH { get; set; }
        /// <summary>
        /// 零件id
        /// </summary>
        [Description("零件号")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 18)]
        public string MATERIALID { get; set; }
        /// <summary>
        /// 要料取消标识
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("要料状态")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string REQUESTMATSTATUS { get; set; }
        /// <summary>
        /// 线路ID
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.select)]
        [Description("所属线路")]
        [HTMLInput(Width=155, UpdateRead = false, MaxLength = 3)]
        public string LINEID { get; set; }
        /// <summary>
        /// 工厂
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("工厂")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 4)]
        public string WERKSNAME { get; set; }
        /// <summary>
        /// 零件条码号
        /// </summary>
        [Description("零件条码号")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 20)]
        public string MATHU { get; set; }
        /// <summary>
        /// 工位编号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 5)]
        [Description("工位")]
        public string WORKSTATIONNO { get; set; }

        /// <summary>
        /// 工位ID
        /// </summary> 
        [Description("工位")]
        [HTMLInput(Width=155, UpdateRead = false, MaxLength = 5)]
        [InputTypeAttribute(inputType.select)]
        public string WORKSTATID { get; set; }
         /// <summary>
        /// 工厂ID
        /// </summary>
        [Description("工厂")]
        [HTMLInput(Width=155, UpdateRead = false, MaxLength = 4)]
        [InputTypeAttribute(inputType.select)]
        public string WERKSID { get; set; }
        /// <summary>
        /// 库位ID
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("库位")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 10)]
        public string BINID { get; set; }
        /// <summary>
        /// 要料人
        /// </summary>
        [Description("要料人员")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        public string REQUESTUSER { get; set; }

        /// <summary>
        /// 要料人
        /// </summary>
        [Description("要料人员")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)] 
        public string strRequestUser { get; set; }
        /// <summary>
        /// 要料时间
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [DGColumn(Width = 120, frozenColumns = false, Sortable = true, FormatDate = "yyyy-MM-dd", DataAlign = QMFrameWork.WebUI.DataAlign.center)]
        [Description("要料时间")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 19)]
        public DateTime REQUESTTIME { get; set; }
        /// <summary>
        /// 要料开始时间
        /// </summary>
        [Description("开始时间")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 7, Width=155)]
        [InputTypeAttribute(inputType.date)]
        public string BEGREQUESTDATE { get; set; }
        /// <summary>
        /// 要料结束时间
        /// </summary>
        [Description("结束时间")]
        [InputTypeAttribute(inputType.date)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 7, Width=155)]
        public string ENDREQUESTDATE { get; set; }
        /// <summary>
        /// 出货批次
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 30)]
        [Description("出货批次")]
        public string PROVIDEBATCH { get; set; }
        /// <summary>
        /// 收货日期
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("收货时间")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 7)]
        public DateTime UPDATEDATE { get; set; }
        /// <summary>
        /// 收货人
        /// </summary>
        [Description("收货人")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        public string UPDATEUSER { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("数量")]
        [HTMLInput(required = true, UpdateRead = true, Width = 150, MaxLength = 4)]
        public int MATCOUNT { get; set; }
        /// <summary>
        /// 容器号
        /// </summary>
        public string UTENSILNO { get; set; }
        /// <summary>
        /// 打印完成标识
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        [Description("打印完成标志")]
        public string PRINTFLAG { get; set; }
        /// <summary>
        /// 上线标识
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("上线标志")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string ONLINEFLAG { get; set; }
        /// <summary>
        /// 仓库ID
        /// </summary>
        [Description("仓库")]
        [InputTypeAttribute(inputType.select)]
        [HTMLInput(UpdateRead = false, MaxLength = 4, JsonUtl = "/Dict/GetUserCorpComBoxDataSource")]
        public string CORPID { get; set; }

        /// <summary>
        /// CORPIDL and LINEIDL, unlike the neighbouring CORPID and LINEID, carry no Description,
        /// InputTypeAttribute, HTMLInput or DGColumn attribute. Code that builds columns or inputs
        /// from these attributes finds no metadata on them, so their values come only from whatever
        /// code assigns them directly. Adding attributes here would change how the framework treats
        /// them, so do it only with that in mind.
        /// </summary>
        public string CORPIDL { get; set; }
        /// <summary>
        /// Like CORPIDL, this has no attributes and no length limit. Its value is independent of
        /// LINEID and LINENAME, because nothing in this class copies or checks one against the
        /// other.
        /// </summary>
        public string LINEIDL { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("仓库")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 4)]
        public string CORPNAME { get; set; }
        /// <summary>
        /// 零件名称
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("零件名称")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 18)]
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// 线路名称
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [Description("所属路线")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 3)]
        public string LINENAME { get; set; }
        /// <summary>
        /// 暂不打印标志
        /// </summary>
        [Description("暂不打印标志")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string PRINTTEMPFLAG { get; set; }

        /// <summary>
        /// 提交时间
        /// </summary>
        [Description("提交时间")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 19)]
        public DateTime SUBMITDATE { get; set; }
        /// <summary>
        /// 确认标识
        /// </summary>
        [Description("确认标识")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string RECEIVEED { get; set; }
        /// <summary>
        /// 确认时间
        /// </summary>
        [Description("确认时间")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 19)]
        public DateTime RECEIVEEDDATE { get; set; }
        /// <summary>
        /// 确认人
        /// </summary>
        [Description("确认人")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        public string RECEIVEEDUSER { get; set; }
        /// <summary>
        /// 自制件看板打印标识
        /// </summary>
        [Description("自制件看板打印标识")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string LOOKCARDPRINT { get; set; }

        /// <summary>
        /// 发货地ID
        /// </summary>
        [Description("发货地")]
        [HTMLInput(required = false, UpdateRead = false, Width = 155)]
        [InputTypeAttribute(inputType.select)]
        public string SENDPLACENO { get; set; }
        /// <summary>
        /// 发货地
        /// </summary>
        [Description("发货地")]
        [HTMLInput(required = true, UpdateRead = false, Width = 155, MaxLength = 3)]
        [InputTypeAttribute(inputType.select)]
        public string SENDPLACENAME { get; set; }
        /// <summary>
        /// 要货地ID
        /// </summary>
        [Description("要货地")]
        [HTMLInput(required = false, UpdateRead = false, Width = 155)]
        [InputTypeAttribute(inputType.select)]
        public string PLACEDISNO { get; set; }
        /// <summary>
        /// 要货地
        /// </summary>
        [Description("要货地")]
        [HTMLInput(required = true, UpdateRead = false, Width = 155, MaxLength = 6)]
        [InputTypeAttribute(inputType.input)]
        public string PLACEDISNAME { get; set; }
        /// <summary>
        /// 区分备货单打印与自制件打印（0：备货单；1：自制件）
        /// </summary>
        [Description("区分备货单打印与自制件打印（0：备货单；1：自制件）")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string FLGZIZHI { get; set; }
        /// <summary>
        /// 删除要料时间
        /// </summary>
        [Description("删除要货时间")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 6)]
        public DateTime DELREQUESTDATE { get; set; }
        /// <summary>
        /// 删除要料人
        /// </summary>
        [Description("删除要货人")]
        [InputTypeAttribute(inputType.select)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 6)]
        public string DELREQUESTUSER { get; set; }
        /// <summary>
        /// 料物类型 01：自制件 02：外购件
        /// </summary>
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 1)]
        public string CARGOTYPE { get; set; }
        /// <summary>
        /// 要料信息列表
        /// </summary>
        public string RequestInfoList { get; set; }
        /// <summary>
        /// 料物类型ID
        /// </summary>
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 6)]
        public string CARGOTYPEID { get; set; }
        /// <summary>
        /// 零件类别
        /// </summary>
        [Description("零件类别")]
        [InputTypeAttribute(inputType.input)]
        [HTMLInput(required = true, UpdateRead = false,Width=155, MaxLength = 6)]
        public string MATSORTNAME { get; set; }
        /// <summary>
        /// 零件类别ID
        /// </summary>
        [Description("零件类别")]
        [InputTypeAttribute(inputType.select)]
        [HTMLInput(required = false, UpdateRead = false, Width = 155)]
        public string MATSORT { get; set; }
        /// <summary>
        /// 是否退库
        /// </summary>
        public string BACKFLAG { get; set; }
        /// <summary>
        /// 是否退库提示信息
        /// </summary>
        public string ALERTMSG { get; set; }
        /// <summary>
        /// 判断工位ID
        /// </summary>
        public string HIDGWID { get; set; }
        /// <summary>
        /// 零件条码字符串
        /// </summary>
        [Description("零件条码号")]
        [InputTypeAttribute(inputType.hidden)]
        public string MATHUSTRING { get; set; }
        /// <summary>
        /// 收货台ID
        /// </summary>
        public string SENDID { get; set; }
    }
}
