/*
 * Describes the rows and filter fields of a grid of printed lists: every property is a string
 * carrying a Description label, an input kind, input limits (required, at most 36 characters) and
 * a DGColumn layout. The values in each row come from other code. Identity fields are paired as
 * ID, code or number, and name. Only CPACKFORMID, WERKSNO, CORPCODE, TOCORPCODE, UPDATEDATE,
 * CPUSERNAME and UPDATEUSERNAME are shown as columns, and the rest are marked hidden.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// CPACKFORMID is the primary key and the link column that calls ShowDetail. UPDATEDATE and the
    /// RECEIVEEDTIMEBEGIN/RECEIVEEDTIMEEND pair use time inputs and centred columns, yet all three
    /// stay strings. CPACKPLACEID is the only field whose input loads choices from a URL, the Dict
    /// combo-box source. Every column is sortable and frozen; CPACKFORMID and UPDATEDATE are 150
    /// wide and the rest are 100.
    /// </summary>
    public class RepCpackMatModel : QDGModel
    {
        /// <summary>
        /// 清单顺序号
        /// </summary>
		[Description("清单顺序号")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 150, Sortable = true, Hidden = false, DataAlign = DataAlign.left, frozenColumns = true, LinkFunction = "ShowDetail", PrimaryKey = true)]
        public  string CPACKFORMID { get; set; }

        /// <summary>
        /// 工厂ID
        /// </summary>
		[Description("工厂ID")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string WERKSID { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
		[Description("工厂")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = false, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string WERKSNO { get; set; }

        /// <summary>
        /// 工厂名称
        /// </summary>
		[Description("工厂名称")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string WERKSNAME { get; set; }

        /// <summary>
        /// 原包装仓库
        /// </summary>
		[Description("原包装仓库")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = false, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CORPCODE { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
		[Description("仓库ID")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CORPID { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
		[Description("仓库名称")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CORPNAME { get; set; }

        /// <summary>
        /// 备货区域ID
        /// </summary>
		[Description("备货区域ID")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string TOCORPID { get; set; }

        /// <summary>
        /// 备货区域
        /// </summary>
		[Description("备货区域")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = false, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string TOCORPCODE { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
		[Description("打印时间")]
        [InputType(QMFrameWork.WebUI.inputType.time)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 150, Sortable = true, Hidden = false, DataAlign = DataAlign.center, frozenColumns = true)]
        public  string UPDATEDATE { get; set; }

        /// <summary>
        /// 包装转换区人员
        /// </summary>
		[Description("包装转换区人员")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CPUSR { get; set; }

        /// <summary>
        /// 包装转换区人员
        /// </summary>
		[Description("包装转换区人员")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = false, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CPUSERNAME { get; set; }

        /// <summary>
        /// 请求转换包装时间开始
        /// </summary>
		[Description("请求转换包装时间开始")]
        [InputType(QMFrameWork.WebUI.inputType.time)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.center, frozenColumns = true)]
        public  string RECEIVEEDTIMEBEGIN { get; set; }

        /// <summary>
        /// 请求转换包装时间结束
        /// </summary>
		[Description("请求转换包装时间结束")]
        [InputType(QMFrameWork.WebUI.inputType.time)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.center, frozenColumns = true)]
        public  string RECEIVEEDTIMEEND { get; set; }

        /// <summary>
        /// 清单打印人员
        /// </summary>
		[Description("清单打印人员")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string UPDATEUSER { get; set; }

        /// <summary>
        /// 清单打印人员
        /// </summary>
		[Description("清单打印人员")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = false, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 零件名称
        /// </summary>
		[Description("零件名称")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string MATERIALNAME { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
		[Description("零件号")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string MATERIALNO { get; set; }

        /// <summary>
        /// 零件ID
        /// </summary>
		[Description("零件ID")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string MATERIALID { get; set; }

        /// <summary>
        /// 转换包装台
        /// </summary>
		[Description("转换包装台")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CPACKPLACENO { get; set; }

        /// <summary>
        /// 转换包装台
        /// </summary>
		[Description("转换包装台")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36,JsonUtl="/Dict/GetCpackPlaceList2ComBoxDataSource")]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CPACKPLACEID { get; set; }

        /// <summary>
        /// 转换包装台名称
        /// </summary>
		[Description("转换包装台名称")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string CPACKPLACENAME { get; set; }

        /// <summary>
        /// 路线
        /// </summary>
		[Description("路线")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string LINENO { get; set; }

        /// <summary>
        /// 路线ID
        /// </summary>
		[Description("路线ID")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string LINEID { get; set; }

        /// <summary>
        /// 路线名称
        /// </summary>
		[Description("路线名称")]
        [InputType(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Width = 100, Sortable = true, Hidden = true, DataAlign = DataAlign.left, frozenColumns = true)]
        public  string LINENAME { get; set; }

    }
}
