/*
 * Holds one quota (配额) record keyed by QUOTAID. It ties a part (MATERIALID and MATERIALNO) and a
 * plant number to a line position, validity dates, a supplier code, a quota and an accumulated
 * quantity. Several values come in two forms, split by attribute role. For example, QUOTE (int)
 * carries the DGColumn, while QUOTETXT (string) carries the input entry typed QDataType.int32 with
 * MaxLength 3. MENGE/MENGETXT, VDATU/VDATUTXT, UPDATEDATE/UPDATEDATETXT and the user ID/name pairs
 * split the same way. CREATEDATE and BDATUTXT break the pattern by carrying both kinds of
 * attribute. The class holds these forms side by side and copies nothing between them.
 */
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Inherits from QDGModel and declares only auto-properties. Grid and form behavior therefore
    /// rests wholly on the attributes, and on which member of each paired property holds them. When
    /// adding a field, decide first whether it is shown in the grid (DGColumn) or entered in a form
    /// (HTMLInput).
    /// </summary>
    public class QuoTaModel : QDGModel
    {
        /// <summary>
        /// 配额管理主键
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("配额管理主键")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string QUOTAID { get; set; }

        /// <summary>
        /// 零件
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("零件")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string MATERIALID { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("零件号")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 工厂编号
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂编号")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 5, UpdateRead = false, required = true)]	 	 																						
        public string WERKSNO { get; set; }

        /// <summary>
        /// 行号
        /// </summary>
        [DGColumn(Hidden = true, frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("行号")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 5, UpdateRead = false, required = true)]	 	 																						
        public int QUPOS { get; set; }

        /// <summary>
        /// 有效起始日期
        /// </summary>
        [Description("有效起始日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						
        public System.DateTime VDATU { get; set; }

        /// <summary>
        /// 有效起始日期
        /// </summary>
        [Description("有效起始日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						        
        public string VDATUBEGIN { get; set; }

        /// <summary>
        /// VDATUBEGIN and VDATUEND are two string date inputs that sit alongside the single
        /// DateTime VDATU. This property's Description text is the same as theirs, so the label
        /// alone does not tell the three apart. Both are plain strings, so no format or order
        /// between them is checked in this class.
        /// </summary>
        [Description("有效起始日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						        
        public string VDATUEND { get; set; }

        /// <summary>
        /// 有效起始日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [Description("有效起始日期")]
        public string VDATUTXT { get; set; }

        /// <summary>
        /// 有效截止日期
        /// </summary>
        [Description("有效截止日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						
        public System.DateTime BDATU { get; set; }

        /// <summary>
        /// Repeats the VDATU begin/end layout for the DateTime BDATU. All four begin/end properties
        /// declare inputType.date with required = true, and none of them has a DGColumn.
        /// </summary>
        [Description("有效起始日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						
        public string BDATUBEGIN { get; set; }


        /// <summary>
        /// Neither end of this string pair is parsed or compared here. A value earlier than
        /// BDATUBEGIN, or text that is not a date, passes through this class unchanged.
        /// </summary>
        [Description("有效起始日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						
        public string BDATUEND { get; set; }

        /// <summary>
        /// 有效截止日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [Description("有效截止日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]	 	 																						
        public string BDATUTXT { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("供应商代码")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 10, UpdateRead = false, required = true)]	 	 																						
        public string LIFNR { get; set; }

        /// <summary>
        /// 配额
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("配额")]
        public int QUOTE { get; set; }

        /// <summary>
        /// 配额
        /// </summary>
        [Description("配额")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength=3,DataType=QDataType.int32, UpdateRead = false, required = true)]	 	 																						
        public string QUOTETXT { get; set; }

        /// <summary>
        /// 累积量
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("累积量")]
        public int MENGE { get; set; }

        /// <summary>
        /// 累积量
        /// </summary>
        [Description("累积量")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 10,DataType=QDataType.int32, UpdateRead = false, required = true)]	 	 																						
        public string MENGETXT { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建人")]
        public string CREATEUSERNAME { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [Description("创建日期")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength=3, UpdateRead = false, required = true)]	 	 																						
        public System.DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [InputType(inputType.text)]
        [HTMLInput(MaxLength = 36, UpdateRead = false, required = true)]	 	 																						
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新人")]
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        [InputType(inputType.date)]
        [HTMLInput(MaxLength=3, UpdateRead = false, required = true)]	 	 																						
        public System.DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd")]
        [Description("更新时间")]
        public string UPDATEDATETXT { get; set; }
        
        /// <summary>
        /// This property and the two below carry no attributes, so no label, input limit or grid
        /// column is declared for them.
        /// </summary>
        public string HidMATHU { get; set; }

        /// <summary>
        /// Held apart from MATERIALNO, which has the grid and input settings. The class does not
        /// keep the two values equal.
        /// </summary>
        public string HidMATERIALNO { get; set; }

        /// <summary>
        /// No DGColumn is declared here, unlike MATERIALNO just above, so no grid width or
        /// alignment is set for the part name.
        /// </summary>
        public string MATERIALNAME { get; set; }
    }
}
