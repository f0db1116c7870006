/*
 * Holds one record as plain get/set properties, each stored in a private field of the same name
 * with a leading underscore, with no logic beyond storing and returning values. Attributes on the
 * properties attach metadata. HTMLInput gives input settings such as required, maximum length and
 * width. DGColumn gives grid column settings such as width, sorting, freezing and primary key.
 * Description gives a label and InputType gives a control type. Which attributes a property
 * carries splits the members into four groups: both attribute sets, DGColumn only, HTMLInput only,
 * or none at all. The setters check nothing, so the required and length values exist only as
 * attribute data.
 */
using QMFrameWork.Common.Extend;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.Entity.Sys;
using QMFrameWork.WebUI;
using QMFrameWork.Data;
using TELVENEX.PLP.Entity;
using PLPCommon;
using TELVENEX.ServicesAgent.PLPService;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    ///EKBAgainPrintModel
    /// </summary>
    public class EKBAgainPrintModel : QDGModel
    {
        /// <summary>
        /// Backing fields, one for each property below. Each getter returns its field and each
        /// setter overwrites it, so these fields are the model's whole state. _PREPAIRFORMID backs
        /// the only property marked PrimaryKey = true.
        /// </summary>
        private string _PREPAIRFORMID;
        /// <summary>
        /// _OLDPREPAIRFORMID, _MATERIALNO and _WERKSNO back the remaining frozen grid columns, so
        /// four columns in all are frozen, together with the primary key.
        /// </summary>
        private string _OLDPREPAIRFORMID;
        private string _MATERIALNO;
        private string _MATERIALID;
        private string _MATERIALNAME;
        private string _WERKSNO;
        private string _WERKSID;
        private string _WERKSNAME;
        private string _PLACEDISNO;
        private string _PLACEDISID;
        private string _SENDPLACENO;
        private string _SENDPLACEID;
        private string _SENDPLACENAME;
        /// <summary>
        /// _CONTENT is the only non-string field. A new instance therefore reads CONTENT as 0 until
        /// it is set, while every string property reads as null.
        /// </summary>
        private int _CONTENT;
        /// <summary>
        /// Dates and times are kept as separate string pairs, for example STORAGEINDATE and
        /// STORAGEINTIME, and the class never combines or parses them. Whatever text is assigned
        /// comes back unchanged.
        /// </summary>
        private string _STORAGEINDATE;
        private string _STORAGEINTIME;
        private string _STORAGEINUSER;
        private string _REQUESTDATA;
        private string _REQUESTTIME;
        private string _REQUESTUSER;
        private string _ARRIVEDATE;
        private string _ARRIVETIME;
        private string _PRINTDATE;
        /// <summary>
        /// _PRINTTIME1 backs PRINTTIME1, the print time paired with PRINTDATE; the trailing 1 is
        /// part of the property name as it stands.
        /// </summary>
        private string _PRINTTIME1;
        /// <summary>
        /// _LOOKCARDPRINT and _PRINTUSER back the only two properties with a DGColumn attribute but
        /// no HTMLInput. They therefore carry grid settings but no required flag or length limit.
        /// </summary>
        private string _LOOKCARDPRINT;
        private string _PRINTUSER;
        /// <summary>
        /// _REQUIREDATEBEGIN and _REQUIREDATEEND back the only properties with InputType date. They
        /// are still strings, so a value such as a typed date is stored as text and not converted
        /// to DateTime here.
        /// </summary>
        private string _REQUIREDATEBEGIN;
        private string _REQUIREDATEEND;
        /// <summary>
        /// _CORPCODE backs a property that has HTMLInput but no DGColumn, like the date range, so
        /// it carries input settings only.
        /// </summary>
        private string _CORPCODE;
        private string _CORPID;
        private string _CORPNAME;
        /// <summary>
        /// _IDS backs IDS, which has no attributes of any kind.
        /// </summary>
        private string _IDS;

        /// <summary>
        /// 生成条码号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 150, PrimaryKey = true, Sortable = true, frozenColumns = true)]
        [Description("生成条码号")]
        [InputType(inputType.text)]
        public string PREPAIRFORMID { get { return _PREPAIRFORMID; } set { _PREPAIRFORMID = value; } }

        /// <summary>
        /// 要货条码号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(Width = 150, Sortable = true, frozenColumns = true)]
        [Description("要货条码号")]
        [InputType(inputType.text)]
        public string OLDPREPAIRFORMID { get { return _OLDPREPAIRFORMID; } set { _OLDPREPAIRFORMID = value; } }

        /// <summary>
        /// 零件号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width = 155)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = true)]
        [Description("零件号")]
        [InputType(inputType.text)]
        public string MATERIALNO { get { return _MATERIALNO; } set { _MATERIALNO = value; } }
        /// <summary>
        /// MATERIALID and MATERIALNAME carry no attributes. Unlike MATERIALNO above, they have no
        /// label, length limit, required flag or column settings attached, and they are only value
        /// holders.
        /// </summary>
        public string MATERIALID { get { return _MATERIALID; } set { _MATERIALID = value; } }
        public string MATERIALNAME { get { return _MATERIALNAME; } set { _MATERIALNAME = value; } }

        /// <summary>
        /// 工厂
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = true)]
        [Description("工厂")]
        [InputType(inputType.text)]
        public string WERKSNO { get { return _WERKSNO; } set { _WERKSNO = value; } }
        /// <summary>
        /// WERKSID and WERKSNAME follow the same pattern as the material group: plain unattributed
        /// holders beside the attributed WERKSNO.
        /// </summary>
        public string WERKSID { get { return _WERKSID; } set { _WERKSID = value; } }
        public string WERKSNAME { get { return _WERKSNAME; } set { _WERKSNAME = value; } }

        /// <summary>
        /// 要货地
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("要货地")]
        [InputType(inputType.text)]
        public string PLACEDISNO { get { return _PLACEDISNO; } set { _PLACEDISNO = value; } }
        /// <summary>
        /// PLACEDISID is the only unattributed partner of PLACEDISNO. Unlike the MATERIAL, WERKS
        /// and SENDPLACE groups, this group has no NAME property.
        /// </summary>
        public string PLACEDISID { get { return _PLACEDISID; } set { _PLACEDISID = value; } }

        /// <summary>
        /// 发货地
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, Width = 155)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("发货地")]
        [InputType(inputType.text)]
        public string SENDPLACENO { get { return _SENDPLACENO; } set { _SENDPLACENO = value; } }
        /// <summary>
        /// SENDPLACEID and SENDPLACENAME are unattributed companions of SENDPLACENO. SENDPLACENO
        /// itself has the shortest MaxLength among the NO properties, at 3.
        /// </summary>
        public string SENDPLACEID { get { return _SENDPLACEID; } set { _SENDPLACEID = value; } }
        public string SENDPLACENAME { get { return _SENDPLACENAME; } set { _SENDPLACENAME = value; } }

        /// <summary>
        /// 数量
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5, CustomType = "number")]
        [DGColumn(Width = 50, Sortable = true)]
        [Description("数量")]
        [InputType(inputType.text)]
        public int CONTENT { get { return _CONTENT; } set { _CONTENT = value; } }

        /// <summary>
        /// 入库日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("入库日期")]
        [InputType(inputType.text)]
        public string STORAGEINDATE { get { return _STORAGEINDATE; } set { _STORAGEINDATE = value; } }

        /// <summary>
        /// 入库时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("入库时间")]
        [InputType(inputType.text)]
        public string STORAGEINTIME { get { return _STORAGEINTIME; } set { _STORAGEINTIME = value; } }

        /// <summary>
        /// 入库人
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("入库人")]
        [InputType(inputType.text)]
        public string STORAGEINUSER { get { return _STORAGEINUSER; } set { _STORAGEINUSER = value; } }

        /// <summary>
        /// 要货日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("要货日期")]
        [InputType(inputType.text)]
        public string REQUESTDATA { get { return _REQUESTDATA; } set { _REQUESTDATA = value; } }

        /// <summary>
        /// 要货时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("要货时间")]
        [InputType(inputType.text)]
        public string REQUESTTIME { get { return _REQUESTTIME; } set { _REQUESTTIME = value; } }

        /// <summary>
        /// 要货人
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("要货人")]
        [InputType(inputType.text)]
        public string REQUESTUSER { get { return _REQUESTUSER; } set { _REQUESTUSER = value; } }

        /// <summary>
        /// 到货日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("到货日期")]
        [InputType(inputType.text)]
        public string ARRIVEDATE { get { return _ARRIVEDATE; } set { _ARRIVEDATE = value; } }

        /// <summary>
        /// 到货时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("到货时间")]
        [InputType(inputType.text)]
        public string ARRIVETIME { get { return _ARRIVETIME; } set { _ARRIVETIME = value; } }

        /// <summary>
        /// 打印日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("打印日期")]
        [InputType(inputType.text)]
        public string PRINTDATE { get { return _PRINTDATE; } set { _PRINTDATE = value; } }

        /// <summary>
        /// 打印时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Width = 100, Sortable = true)]
        [Description("打印时间")]
        [InputType(inputType.text)]
        public string PRINTTIME1 { get { return _PRINTTIME1; } set { _PRINTTIME1 = value; } }

        /// <summary>
        /// 打印状态
        /// </summary>
        [DGColumn(Width = 100, Sortable = true)]
        [Description("打印状态")]
        [InputType(inputType.text)]
        public string LOOKCARDPRINT { get { return _LOOKCARDPRINT; } set { _LOOKCARDPRINT = value; } }

        /// <summary>
        /// 打印人
        /// </summary>
        [DGColumn(Width = 100, Sortable = true)]
        [Description("打印人")]
        [InputType(inputType.text)]
        public string PRINTUSER { get { return _PRINTUSER; } set { _PRINTUSER = value; } }

        /// <summary>
        /// 要货日期开始
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [Description("要货日期(起)")]
        [InputType(inputType.date)]
        public string REQUIREDATEBEGIN { get { return _REQUIREDATEBEGIN; } set { _REQUIREDATEBEGIN = value; } }

        /// <summary>
        /// 要货日期结束
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [Description("要货日期(止)")]
        [InputType(inputType.date)]
        public string REQUIREDATEEND { get { return _REQUIREDATEEND; } set { _REQUIREDATEEND = value; } }

        /// <summary>
        /// 要货地/仓库
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 160)]
        [Description("要货地/仓库")]
        [InputType(inputType.text)]
        public string CORPCODE { get { return _CORPCODE; } set { _CORPCODE = value; } }
        /// <summary>
        /// CORPID and CORPNAME have no attributes, unlike CORPCODE above. CORPCODE has HTMLInput
        /// but no DGColumn, so none of the three CORP properties carries grid column settings.
        /// </summary>
        public string CORPID { get { return _CORPID; } set { _CORPID = value; } }
        public string CORPNAME { get { return _CORPNAME; } set { _CORPNAME = value; } }

        /// <summary>
        /// IDS is a single string with no attributes. The class does not split, count or validate
        /// its contents, so any list it holds is kept exactly as assigned.
        /// </summary>
        public string IDS { get { return _IDS; } set { _IDS = value; } }

    }
}
