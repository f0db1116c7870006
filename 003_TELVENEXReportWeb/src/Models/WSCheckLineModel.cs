/*
 * Describes one row of a line check listing on a QDGModel: a part's warehouse, area, factory, two
 * route values and a comparison status result, all as strings. The constructor sets the page size
 * from MvcApplication.PageSize and sets checkbox to false before any property is filled. Five
 * ID/code pairs keep the ID column Hidden and show the code instead: CORPID/CORPCODE,
 * AREAID/AREACODE, MATERIALID/MATERIALNO, MAINALINEID/MAINALINENO and MAINBLINEID/MAINBLINENO.
 * Several inputs draw their options from the corp or factory combobox JSON routes named in their
 * HTMLInput attributes.
 */
using System.Web;
using System.Security.Cryptography;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Controls;
using TELVENEX.Common.Web.API_Framework;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    ///  标准Model类,初始化时设置InitPageSize 为默认分页条数（必要操作，请勿删除）
    /// </summary>
    public class WSCheckLineModel : QDGModel
    {
        /// <summary>
        /// The page size is read when the model is constructed. A later change to
        /// MvcApplication.PageSize only affects models created after that change.
        /// </summary>
        public WSCheckLineModel()
        {
            base.InitPageSize = MvcApplication.PageSize.ToString();
            this.checkbox = false;
        }

        /// <summary>
        /// The warehouse ID is a hidden input with options from the corp combobox route, and its
        /// grid column is hidden too. CORPCODE is the visible, frozen warehouse column.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("仓库")]
        [InputType(inputType.hiddeninput)]
        /// <summary>
        /// 仓库
        /// </summary>
        public string CORPID { get; set; }

        [Description("仓库名称")]
        [HTMLInput(UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.hiddeninput)]
        public string CORPNAME { get; set; }

        /// <summary>
        /// CustomType "NOCHS" is also set on AREACODE, MATERIALNO, MAINALINENO and MAINBLINENO.
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.hiddeninput)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, CustomType = "NOCHS")]
        public string CORPCODE { get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("区域")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.hiddeninput)]
        public string AREAID { get; set; }

        /// <summary>
        /// The area code and area name take their options from the factory combobox route, as
        /// AREAID does. Both set UpdateRead = true, while the other fields set it false.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [Description("区域")]
        [HTMLInput(UpdateRead = true, required = true,MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.hiddeninput)]
        public string AREACODE { get; set; }

        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("区域名称")]
        [InputType(inputType.hiddeninput)]
        public string AREANAME { get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.text)]
        [Description("工厂")]
        public string WERKSNO { get; set; }

        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true,Width = 80,MaxLength = 36)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left,Hidden = true)]
        [Description("零件号")]
        public string MATERIALID { get; set; }

        /// <summary>
        /// The part number is the only field that sets required = false. It limits input to 18
        /// characters in a box 150 wide.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false,Width = 150, MaxLength = 18, CustomType = "NOCHS")]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.Left)]
        [Description("零件号")]
        public string MATERIALNO { get; set; }

        [Description("零件名称")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true)]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true,Width = 80, MaxLength = 36)]
        public string MATERIALNAME { get; set; }

        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left,Hidden = true)]
        [Description("库位表路线主键")]
        [HTMLInput(UpdateRead = false, required = true,MaxLength = 36)]
        public string MAINALINEID { get; set; }

        /// <summary>
        /// Each route value is split into a hidden ID column (MAINALINEID, MAINBLINEID) and a
        /// visible number column limited to 3 characters.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =DataAlign.Left)]
        [Description("库位表路线")]
        [InputType(inputType.hiddeninput)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        public string MAINALINENO { get; set; }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true,MaxLength = 36)]
        [InputType(inputType.text)]
        [Description("工位路线主键")]
        public string MAINBLINEID { get; set; }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [InputType(inputType.hiddeninput)]
        [Description("工位表路线")]
        public string MAINBLINENO { get; set; }

        /// <summary>
        /// The comparison result is plain text with no MaxLength, unlike every other HTMLInput in
        /// this class.
        /// </summary>
        [Description("比对状态结果")]
        [HTMLInput(UpdateRead = false, required = true)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        public string YESORNO { get; set; }

        /// <summary>
        /// Has no attributes, so it carries no label, input or column settings.
        /// </summary>
        public string wscmList { get; set; }
    }
}
