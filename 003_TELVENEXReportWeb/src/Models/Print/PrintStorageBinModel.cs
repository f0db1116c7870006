/*
 * Describes one storage-bin row for a QMFrameWork data grid and its edit form. Each property
 * carries attributes for its grid column (DGColumn), input control (InputType), form rules such as
 * required and MaxLength (HTMLInput) and display label (Description). Several fields form ID, code
 * and name groups for CARGOTYPE, CORP, LINE and AREA, where the ID is hidden or absent in the grid
 * and the code is the shown column. Combobox fields load their options from the /Dict actions
 * named in JsonUtl. BINID is the hidden primary key, required and up to 36 characters.
 */
using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.UIModel;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Extend;
using QMFrameWork.WebUI.Attribute;
namespace TELVENEX.Report.Web.Models.Print
{
    /// <summary>
    /// Every property is a plain string auto-property; any checking, display or option loading
    /// comes from the attributes, not from code in this class.
    /// </summary>
    public class PrintStorageBinModel : QDGModel
    {
        /// <summary>
        /// 库位主键
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("库位主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string BINID { get; set; }
        /// <summary>
        /// 库位
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, CustomType = "NOCHS")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [Description("库位")]
        public string BINNO { get; set; }
        /// <summary>
        /// 库位名称
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 100)]
        [Description("库位名称")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string BINNAME { get; set; }
        /// <summary>
        /// 堆存类型
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [Description("堆存类型")]                                                              
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, JsonUtl = "/Dict/GetFixedComboxSource?kind=STOCKTYPE")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        public string STOCKTYPE { get; set; }
        /// <summary>
        /// 货位类型
        /// </summary>
        [Description("货位类型")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        public string CARGOTYPEID { get; set; }
        /// <summary>
        /// 货位类型编码
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("货位类型")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        public string CARGOTYPECODE { get; set; }
        /// <summary>
        /// 货位类型名称
        /// </summary>
        [Description("存储类型")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        public string CARGOTYPENAME { get; set; }
        /// <summary>
        /// 仓库主键
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [Description("仓库")]
        public string CORPID { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPNAME { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        public string CORPCODE { get; set; }
        /// <summary>
        /// 路线主键
        /// </summary>
        [Description("路线")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string LINEID { get; set; }
        /// <summary>
        /// 路线
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("路线")]
        public string LINENO { get; set; }
        /// <summary>
        /// 路线名称
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [Description("路线名称")]
        public string LINENAME { get; set; }
        /// <summary>
        /// 区域主键
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("区域")]
        public string AREAID { get; set; }



        /// <summary>
        /// AREACODE is the visible grid column of the area group, since AREAID's column is hidden.
        /// UpdateRead is true here, as for CARGOTYPECODE and AREANAME, while every other attributed
        /// field sets it false. Options come from the same GetFactoryComBoxDataSource source as
        /// AREAID, and values are limited to 10 characters with the NOCHS custom type.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [Description("区域")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]

        public string AREACODE { get; set; }
        /// <summary>
        /// Has no DGColumn attribute, so, like CARGOTYPEID, CARGOTYPENAME, CORPNAME and LINENAME,
        /// it gets form settings but no grid column settings; it is required and limited to 36
        /// characters.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.SelectCombox)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("区域名称")]
        public string AREANAME { get; set; }

        /// <summary>
        /// CHARCODE is the only property with no attributes at all, so no grid column, input type,
        /// form rule or label is set for it here.
        /// </summary>
        public string CHARCODE { get; set; }

    }
}
