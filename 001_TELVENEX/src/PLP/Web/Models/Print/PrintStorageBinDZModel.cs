/*
 * Describes one storage bin position row for printing, with part, appliance, capacity, station,
 * vehicle type, reserve limits, source and bin location. Attributes give the grid columns and form
 * inputs: MATERIALNO, MATERIALNAME, WORKSTATIONNO and ENGINETYPE are frozen columns, while the
 * reserve, source and bin columns are not. Appliance and capacity are separate inputs, yet the
 * grid shows them through the single UTENSILNOANDCONTENT column, which nothing in this class fills
 * from the two. HIDUTS reads that combined value back without a setter of its own.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;


namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// Seq and MATERIALID have no grid column attribute, and Seq no input attribute either;
    /// MATERIALID and MATERIALNO share the same label and length limit.
    /// </summary>
    public class PrintStorageBinDZModel : QDGModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Description("序号")]
        public string Seq { get; set; }
        
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATERIALID { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 零件名称
        /// </summary>
        [Description("零件名称")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width=210)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string MATERIALNAME { get; set; }
        /// <summary>
        /// 器具
        /// </summary>
        [Description("器具")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        public string UTENSILNO { get; set; }

        /// <summary>
        /// 容量
        /// </summary>
        [Description("容量")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6)]
        public string CONTENT { get; set; }

        /// <summary>
        /// 器具/容量
        /// </summary>
        [Description("器具/容量")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string UTENSILNOANDCONTENT { get; set; }

        /// <summary>
        /// 隐藏字段器具/容量
        /// </summary>
        public string HIDUTS {
            // HIDUTS has only a getter and stores nothing: it returns the current
            // UTENSILNOANDCONTENT, null when that is unset, and a serializer that writes it cannot
            // set it back.
            get {
                // Because it reads the grid column's value on each access, the two can never
                // differ.
                return UTENSILNOANDCONTENT;
            }
        }

        /// <summary>
        /// 工位
        /// </summary>
        [Description("工位")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string WORKSTATIONNO { get; set; }

        /// <summary>
        /// 车型
        /// </summary>
        [Description("车型")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string ENGINETYPE { get; set; }

        /// <summary>
        /// 最低储备
        /// </summary>
        [Description("最低储备")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.center)]
        public string LOWERNUMBER { get; set; }

        /// <summary>
        /// 最高储备
        /// </summary>
        [Description("最高储备")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.center)]
        public string UPPERNUMBER { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        [Description("来源")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string SORTNAME { get; set; }

        /// <summary>
        /// 定置定位
        /// </summary>
        [Description("定置定位")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 12)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.left)]
        public string BINNO { get; set; }

        /// <summary>
        /// 定置编号
        /// </summary>
        public string BINNOCODE { get; set; }
        /// <summary>
        /// 定置信息
        /// </summary>
        public string InfoList { get; set; }
    }
}
