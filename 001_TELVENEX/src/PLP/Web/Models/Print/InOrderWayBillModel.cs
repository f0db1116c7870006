/*
 * Holds one supplier inbound waybill for the print pages, as a QDGModel subclass with no behaviour
 * of its own. Attributes on each property supply the metadata: HTMLInput sets required, maximum
 * length and, for combo inputs, the URL that supplies the choices, InputType picks the editor, and
 * Description gives the label text. Only properties with DGColumn carry grid settings such as
 * width, alignment, sorting, frozen columns and date format, and INORDERWAYBILLID is the hidden
 * primary key. Warehouse, send place, material and utensil each appear as an id, code and name
 * group of properties. CONTENT and MATCONTENT are ints that allow up to 4 characters of input, so
 * a value such as 9999 fits.
 */
using System;
using TELVENEX.PLP.Entity;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// 供应商进站运单
    /// </summary>
    public class InOrderWayBillModel : System.Web.Mvc.Html.QDGModel
    {
        #region 属性
        /// <summary>
        /// 主键
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [InputType(inputType.TextBox)]
        [Description("主键")]
        public string INORDERWAYBILLID { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.left, frozenColumns = true)]
        [InputType(inputType.TextBox)]
        [Description("运单号")]
        public string WAYBILLNO { get; set; }
        /// <summary>
        /// 承运商
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, JsonUtl = "/Dict/GetSendSplrListComboxSource", multiple = false, Width = 155)]
        [DGColumn(Sortable = true, Width = 80, DataAlign = DataAlign.left)]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("承运商代码")]
        public string SENDSPLRNO { get; set; }
        /// <summary>
        /// 收货方
        /// </summary>
        public string REQUESTNO { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        [Description("联系方式")]
        public string REQUESTTEL { get; set; }
        /// <summary>
        /// 预计到达时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.center, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(inputType.DatePicker)]
        [Description("预计到达时间")]
        public DateTime PREDICTDATE { get; set; }
        /// <summary>
        /// 运单生成时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.center, frozenColumns = true, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(inputType.DataTimePicker)]
        [Description("运单生成时间")]
        public DateTime CREATEDATE { get; set; }
        /// <summary>
        /// 运单打印时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.center, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(inputType.TextBox)]
        [Description("运单打印时间")]
        public string PRINTDATE1 { get; set; }
        /// <summary>
        /// Unlike PRINTDATE1 above, which carries the print time's grid, input and label settings,
        /// this property has no attributes. Both hold the print time as text rather than as a
        /// DateTime.
        /// </summary>
        public string PRINTDATE { get; set; }
        /// <summary>
        /// 目的仓库
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("目的仓库代码")]
        public string CORPID { get; set; }
        /// <summary>
        /// Uses the same combo source URL as CORPID, so both warehouse inputs draw on one list. The
        /// two properties differ only in their Description text.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("仓库")]
        public string CORPCODE { get; set; }
        /// <summary>
        /// Ends the warehouse id, code and name group. Because it has no attributes, this class
        /// gives it no input, grid or label settings.
        /// </summary>
        public string CORPNAME { get; set; }
        /// <summary>
        /// 发货地
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36)]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("发货地代码")]
        public string SENDPLACEID { get; set; }
        /// <summary>
        /// For send place, only this code property has a combo source URL. SENDPLACEID above is
        /// also a ComboBoxTextBox, but it has no JsonUtl.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetSendPlaceComBoxDataSource")]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("发货地")]
        public string SENDPLACENO { get; set; }
        /// <summary>
        /// Send place name, with no attributes, like the other name properties in this class.
        /// </summary>
        public string SENDPLACENAME { get; set; }
        /// <summary>
        /// 物料
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36)]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("零件号")]
        public string MATERIALID { get; set; }
        /// <summary>
        /// Follows the send place pattern: the material code draws its choices from the material
        /// combo source, while MATERIALID has none.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetMaterialComBoxDataSource")]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("零件")]
        public string MATERIALNO { get; set; }
        /// <summary>
        /// Material name, with no attributes.
        /// </summary>
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// 器具
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36)]
        [InputType(inputType.TextBox)]
        [Description("器具编号")]
        public string UTENSILID { get; set; }
        /// <summary>
        /// Has a combo source URL but uses TextBox as its input type. Every other property with a
        /// JsonUtl in this class uses ComboBoxTextBox.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetUtenSilComBoxDataSource")]
        [InputType(inputType.TextBox)]
        [Description("器具")]
        public string UTENSILNO { get; set; }
        /// <summary>
        /// Utensil name, with no attributes.
        /// </summary>
        public string UTENSILNAME { get; set; }
        /// <summary>
        /// 器具数量
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        [InputType(inputType.TextBox)]
        [Description("器具数量")]
        public int CONTENT { get; set; }
        /// <summary>
        /// 零件数量
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        [InputType(inputType.TextBox)]
        [Description("零件数量")]
        public int MATCONTENT { get; set; }
        /// <summary>
        /// 底盘号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        [InputType(inputType.TextBox)]
        [Description("起始底盘号")]
        public string BEGCHASSISNO { get; set; }
        /// <summary>
        /// Together with BEGCHASSISNO it gives the start and end of a chassis number range, each up
        /// to 8 characters. Both are strings, so a value such as "00000001" keeps its leading
        /// zeros.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        [InputType(inputType.TextBox)]
        [Description("截至底盘号")]
        public string ENDCHASSISNO { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        [InputType(inputType.TextBox)]
        [Description("起始流水号")]
        public string BEGNO { get; set; }
        /// <summary>
        /// End of the serial number range that starts at BEGNO. It has the same 8-character limit
        /// and is also a string.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        [InputType(inputType.TextBox)]
        [Description("截至流水号")]
        public string ENDNO { get; set; }
        /// <summary>
        /// 打印状态
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 300, JsonUtl = "/PrintInOrderWayBill/IsPrint")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [InputType(inputType.ComboBoxTextBox)]
        [Description("打印状态")]
        public string PRINTSTATUS { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 50)]
        [InputType(inputType.TextBox)]
        [Description("备注")]
        public string REMARK { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [InputType(inputType.TextBox)]
        [Description("创建人")]
        public string CREATEUSER { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.center, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(inputType.DataTimePicker)]
        [Description("创建时间")]
        public DateTime CREATETIME { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, frozenColumns = false)]
        [InputType(inputType.TextBox)]
        [Description("更新人")]
        public string UPDATEUSER { get; set; }
        /// <summary>
        /// 更新日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.center, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(inputType.DataTimePicker)]
        [Description("更新时间")]
        public DateTime UPDATETIME { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.TextBox)]
        [Description("删除状态0未删除 1删除")]
        public string STATUSDEL { get; set; }
        /// <summary>
        /// A single string with no attributes; nothing in this class builds or splits its value.
        /// </summary>
        public string MatNoList { get; set; }
        #endregion


    }
}
