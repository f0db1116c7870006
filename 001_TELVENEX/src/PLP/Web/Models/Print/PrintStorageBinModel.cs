/*
 * A data-only model for a storage location row, made of public string auto-properties that carry
 * grid, input type, label and input rule attributes, with no methods or logic of its own. Several
 * concepts appear as ID/code/name trios: cargo type, warehouse (CORPID, CORPCODE, CORPNAME), line
 * (LINEID, LINENO, LINENAME) and area (AREAID, AREACODE, AREANAME). In each trio the 36-character
 * ID is hidden in the grid or has no grid column, and the code is the visible column. Every
 * combobox member names a dictionary URL through JsonUtl, and BINNO and the code members add
 * CustomType "NOCHS". BINID is the only PrimaryKey, and CHARCODE carries no attributes.
 */
using TELVENEX.MDService;
using QMFrameWork.Common;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web;

namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// 库位模型(仓储业务——基础数据类) 
    /// </summary>
    public class PrintStorageBinModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.TEXT)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("库位主键")]
        public string BINID { get; set; }
        /// <summary>
        /// 库位号（前库位+后库位）
        /// </summary>
        [Description("库位")]
        [InputType(inputType.TEXT)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, CustomType = "NOCHS")]
        public string BINNO { get; set; }

        /// <summary>
        /// 库位名称
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("库位名称")]
        [HTMLInput(UpdateRead = false, MaxLength = 100)]
        [InputType(inputType.TEXT)]
        public string BINNAME { get; set; }
        /// <summary>
        /// 堆垛类型
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("堆存类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1, JsonUtl = "/Dict/GetFixedComboxSource?kind=STOCKTYPE")]
        [InputType(inputType.COMBOBOX)]
        public string STOCKTYPE
        {
            // STOCKTYPE is a required combobox whose choices come from the fixed dictionary URL
            // with kind=STOCKTYPE; the property keeps whatever string is assigned, and only the
            // attribute sets the one-character limit.
            get;
            // It is marked as a frozen grid column, like BINNO and BINNAME.
            set;
        }

        /// <summary>
        /// 货格类型
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("货位类型")]
        [InputType(inputType.COMBOBOX)]
        public string CARGOTYPEID
        {
            // CARGOTYPEID has no DGColumn attribute, so it is absent from the grid settings here
            // while still being a required 36-character input.
            get;
            // It shares the factory dictionary URL with CARGOTYPECODE and CARGOTYPENAME, and
            // nothing in this class keeps the three values consistent when one of them is set.
            set;
        }

        /// <summary>
        /// 货格类型
        /// </summary>
        [InputType(inputType.COMBOBOX)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("货位类型")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        public string CARGOTYPECODE
        {
            // CARGOTYPECODE is the visible grid column for cargo type, limited to 10 characters
            // with the NOCHS custom type, and it is optional while the ID is required.
            get;
            // Its HTMLInput sets UpdateRead = true, while CARGOTYPEID and CARGOTYPENAME set it to
            // false.
            set;
        }

        /// <summary>
        /// 货格类型名称
        /// </summary>
        [Description("存储类型")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.COMBOBOX)]
        public string CARGOTYPENAME
        {
            // CARGOTYPENAME is optional and has no grid column, so a null or empty name can sit
            // alongside a filled ID.
            get;
            // Nothing here derives it from the chosen code, so whoever fills the model sets it, as
            // with the other name members.
            set;
        }


        /// <summary>
        /// 厂部机构主键
        /// </summary>
        [InputType(inputType.COMBOBOX)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPID { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [Description("仓库名称")]
        [InputType(inputType.COMBOBOX)]
        public string CORPNAME { get; set; }
        /// <summary>
        /// 厂部机构代码
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [DGColumn( frozenColumns = true, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [InputType(inputType.COMBOBOX)]
        [Description("仓库")]
        public string CORPCODE { get; set; }
        /// <summary>
        /// 路线主键
        /// </summary>
        [Description("路线")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.TEXT)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        public string LINEID { get; set; }

        /// <summary>
        /// 路线码
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [Description("路线")]
        [InputType(inputType.COMBOBOX)]
        public string LINENO { get; set; }
        /// <summary>
        /// 路线名称
        /// </summary>
        [Description("路线名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.COMBOBOX)]
        public string LINENAME { get; set; }

        /// <summary>
        ///  主键
        /// </summary>
        [InputType(inputType.COMBOBOX)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign =  DataAlign.left, Hidden=true)]
        [Description("区域")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        public string AREAID
        {
            // AREAID is marked frozen but also hidden, is required and is capped at 36 characters,
            // following the same pattern as the other hidden key members.
            get;
            // AREACODE and AREANAME, which follow, set UpdateRead = true while AREAID sets it to
            // false, so the area key differs from its code and name in that flag.
            set;
        }

        /// <summary>
        /// 区域码
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =  DataAlign.left)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.COMBOBOX)]
        [Description("区域")]
        public string AREACODE { get; set; }
        /// <summary>
        /// 区域名称
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("区域名称")]
        [InputType(inputType.COMBOBOX)]
        public string AREANAME { get; set; }
        /// <summary>
        /// 库位码
        /// </summary>
        public string CHARCODE { get; set; }
  }
}
