/*
 * Holds one low-stock alert record for a data grid and its edit form, built on QDGModel.
 * Attributes on each property set its grid column (Hidden, PrimaryKey, frozenColumns, Sortable,
 * Width), its form input (required, MaxLength, UpdateRead) and a Description. MATLUID is the
 * hidden primary key, and AREACODE is also hidden. Columns are 100 wide, except ALERTTIME at 160.
 * MATERIALNO is the only property with UpdateRead set to true. WERKSNO has input attributes but no
 * grid column. LOWERNUMBER is the only int property, and every other property is a string.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Utility;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// 高低储信息
    /// </summary>
    /// <createDate>2016-01-01</createDate>
    public class AlertLowerModel : QDGModel
    {
        /// <summary>
        /// 高低储信息主键
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("高低储信息主键")]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        [InputType(inputType.Text)]
        public string MATLUID { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [Description("零件号")]
        [HTMLInput(required = true, MaxLength = 18, UpdateRead = true)]
        [InputType(inputType.Text)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 零件名称
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
        [Description("零件名称")]
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// 路线
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        [Description("路线")]
        public string LINENO { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("仓库")]
        public string CORPCODE { get; set; }

        /// <summary>
        /// 区域/库位
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
        [Description("区域/库位")]
        public string BINNO { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 5, UpdateRead = false)]
        [Description("区域")]
        public string AREACODE { get; set; }

        /// <summary>
        /// 零件类别
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
        [Description("零件类别")]
        public string SORTNAME { get; set; }

        /// <summary>
        /// 存储方式
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 5, UpdateRead = false)]
        [Description("存储方式")]
        public string CARGOTYPE { get; set; }

        /// <summary>
        /// 库存HU数量
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("库存HU数量")]
        public string HUSUM { get; set; }

        /// <summary>
        /// 库存总数
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        [Description("库存总数")]
        public string STOCKSUM { get; set; }

        /// <summary>
        /// 报警时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 160, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        [Description("报警时间")]
        public string ALERTTIME { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [Description("工厂")]
        public string WERKSNO { get; set; }

        /// <summary>
        /// 零件ID
        /// </summary>
        public string MATERIALID { get; set; }

        /// <summary>
        /// 库位ID
        /// </summary>
        public string BINID { get; set; }

        /// <summary>
        /// 固定库位
        /// </summary>
        public string BINNAME { get; set; }

        /// <summary>
        /// 线路ID
        /// </summary>
        public string LINEID { get; set; }

        /// <summary>
        /// 线路
        /// </summary>
        public string LINENAME { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string CORPID { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        public string CORPNAME { get; set; }

        /// <summary>
        /// FLAG has no attributes, like the ID and name properties above it, so it carries no grid
        /// or input settings.
        /// </summary>
        public string FLAG { get; set; }

        /// <summary>
        /// 低储报警值
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 8, UpdateRead = false)]
        [Description("低储报警值")]
        public int LOWERNUMBER { get; set; }

        /// <summary>
        /// QueryImport has no attributes, so it carries no grid or input settings.
        /// </summary>
        public string QueryImport { get; set; }

        /// <summary>
        /// HidMATERIALNO has no attributes and is separate from MATERIALNO, which holds the grid
        /// and input settings for the part number.
        /// </summary>
        public string HidMATERIALNO { get; set; }

    }
}
