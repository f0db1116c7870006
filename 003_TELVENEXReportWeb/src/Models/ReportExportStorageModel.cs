/*
 * Declares a stock-issue record model that derives from QDGModel. Each property pairs a private
 * backing field with plain get and set accessors. Its attributes give a Description, DGColumn grid
 * settings, an input type and HTMLInput limits such as required and MaxLength. Nothing in the
 * class reads or checks those attributes, and the accessors only store and return values, so no
 * validation happens here. The last two properties are strings with no DGColumn attribute. No
 * state is shared between properties and no call order is needed.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using QMFrameWork.Data.Attributes;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
	/// <summary>
	/// In a new instance, every string property is null, MENGE is 0, and CREATEDATE and UPDATEDATE
	/// are DateTime.MinValue until something assigns them.
	/// </summary>
	public class ReportExportStorageModel : QDGModel
	{
		/// <summary>
		/// Backing field for CHUKUID, the only property whose DGColumn sets PrimaryKey = true. The
		/// same attribute sets Hidden = true, so the key is declared without a visible column.
		/// </summary>
		private string _CHUKUID;


		/// <summary>
		/// ID主键
		/// </summary>
		[Description("ID主键")]
		[DGColumn(Hidden = true, PrimaryKey = true)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
		public string CHUKUID
		{
			get { return _CHUKUID; }
			set { _CHUKUID = value; }
		}
		
		/// <summary>
		/// R3GIN is one of three properties with frozenColumns = true, along with MATNRID and
		/// MATNR. Every other DGColumn sets it to false or leaves it out.
		/// </summary>
		private string _R3GIN;
		
		
		/// <summary>
		/// R3出库关联号
		/// </summary>
		[Description("R3出库关联号")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = true, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 20, UpdateRead = false)]
		public string R3GIN
		{
			get { return _R3GIN; }
			set { _R3GIN = value; }
		}
		
		/// <summary>
		/// MATNRID and MATNR carry the same Description text. MATNRID is Hidden with MaxLength 36,
		/// while MATNR is visible with MaxLength 18, so editing one label leaves the other
		/// unchanged.
		/// </summary>
		private string _MATNRID;
		
		
		/// <summary>
		/// 零件号
		/// </summary>
		[Description("零件号")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = true, DataAlign = DataAlign.center, Hidden = true)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
		public string MATNRID
		{
			get { return _MATNRID; }
			set { _MATNRID = value; }
		}
		
		private string _MATNR;
		
		
		/// <summary>
		/// 零件号
		/// </summary>
		[Description("零件号")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = true, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
		public string MATNR
		{
			get { return _MATNR; }
			set { _MATNR = value; }
		}
		
		private string _WERKS;
		
		
		/// <summary>
		/// 工厂
		/// </summary>
		[Description("工厂")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
		public string WERKS
		{
			get { return _WERKS; }
			set { _WERKS = value; }
		}
		
		private string _LIFNR_MAKE;
		
		
		/// <summary>
		/// 供应商
		/// </summary>
		[Description("供应商")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
		public string LIFNR_MAKE
		{
			get { return _LIFNR_MAKE; }
			set { _LIFNR_MAKE = value; }
		}
		
		/// <summary>
		/// MENGE is an int, so it cannot be null even though HTMLInput marks it required. An unset
		/// value reads as 0. The setter takes any Int32 without a range check, whatever the
		/// declared MaxLength of 4.
		/// </summary>
		private int _MENGE;
		
		
		/// <summary>
		/// 数量
		/// </summary>
		[Description("数量")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
		public int MENGE
		{
			get { return _MENGE; }
			set { _MENGE = value; }
		}
		
		private string _CHARG;
		
		
		/// <summary>
		/// 批次号
		/// </summary>
		[Description("批次号")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
		public string CHARG
		{
			get { return _CHARG; }
			set { _CHARG = value; }
		}
		
		/// <summary>
		/// GIIND is Hidden and declared with MaxLength 1. The setter stores a longer string
		/// unchanged.
		/// </summary>
		private string _GIIND;
		
		
		/// <summary>
		/// 出库标识
		/// </summary>
		[Description("出库标识")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center, Hidden = true)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
		public string GIIND
		{
			get { return _GIIND; }
			set { _GIIND = value; }
		}
		
		/// <summary>
		/// Its DGColumn Width of 200 is the only one that differs from the 100 used by every other
		/// column that sets a width.
		/// </summary>
		private string _RKWB2;
		
		
		/// <summary>
		/// 261/311出库文本号
		/// </summary>
		[Description("261/311出库文本号")]
		[DGColumn(Width = 200, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
		public string RKWB2
		{
			get { return _RKWB2; }
			set { _RKWB2 = value; }
		}
		
		private string _SAREA;
		
		
		/// <summary>
		/// 区域
		/// </summary>
		[Description("区域")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
		public string SAREA
		{
			get { return _SAREA; }
			set { _SAREA = value; }
		}
		
		private string _ETEXT;
		
		
		/// <summary>
		/// 问题原因
		/// </summary>
		[Description("问题原因")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 200, UpdateRead = false)]
		public string ETEXT
		{
			get { return _ETEXT; }
			set { _ETEXT = value; }
		}
		
		/// <summary>
		/// CREATEUSER, UPDATEUSER and UPDATEDATE are all marked Hidden = true, while CREATEDATE
		/// stays visible.
		/// </summary>
		private string _CREATEUSER;
		
		
		/// <summary>
		/// 创建人
		/// </summary>
		[Description("创建人")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center, Hidden = true)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
		public string CREATEUSER
		{
			get { return _CREATEUSER; }
			set { _CREATEUSER = value; }
		}
		
		/// <summary>
		/// CREATEDATE is a non-nullable DateTime, so an unassigned value is DateTime.MinValue
		/// rather than null. Formatted with the declared yyyy-MM-dd pattern, that value reads
		/// 0001-01-01.
		/// </summary>
		private DateTime _CREATEDATE;
		
		
		/// <summary>
		/// 同步日期
		/// </summary>
		[Description("同步日期")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
		[InputTypeAttribute(inputType.DateInput)]
		[HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
		public DateTime CREATEDATE
		{
			get { return _CREATEDATE; }
			set { _CREATEDATE = value; }
		}
		
		private string _STATUS;
		
		
		/// <summary>
		/// 同步状态
		/// </summary>
		[Description("同步状态")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
		public string STATUS
		{
			get { return _STATUS; }
			set { _STATUS = value; }
		}
		
		private string _UPDATEUSER;
		
		
		/// <summary>
		/// 更新人
		/// </summary>
		[Description("更新人")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center, Hidden = true)]
		[InputTypeAttribute(inputType.TextInput)]
		[HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
		public string UPDATEUSER
		{
			get { return _UPDATEUSER; }
			set { _UPDATEUSER = value; }
		}
		
		/// <summary>
		/// Like CREATEDATE, an unassigned UPDATEDATE is DateTime.MinValue, so there is no null
		/// state for "never updated".
		/// </summary>
		private DateTime _UPDATEDATE;
		
		
		/// <summary>
		/// 更新时间
		/// </summary>
		[Description("更新时间")]
		[DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd", Hidden = true)]
		[InputTypeAttribute(inputType.DateInput)]
		[HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
		public DateTime UPDATEDATE
		{
			get { return _UPDATEDATE; }
			set { _UPDATEDATE = value; }
		}

        /// <summary>
        /// CREATEDATEBEGIN reuses CREATEDATE's Description text but holds a string and has no
        /// DGColumn attribute. The setter stores any text unchanged, including null or a value that
        /// is not a date.
        /// </summary>
        private string _CREATEDATEBEGIN;


        /// <summary>
        /// 同步日期
        /// </summary>
        [Description("同步日期")]
        [InputTypeAttribute(inputType.DateInput)]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        public string CREATEDATEBEGIN
        {
            get { return _CREATEDATEBEGIN; }
            set { _CREATEDATEBEGIN = value; }
        }

        /// <summary>
        /// CREATEDATEEND is the end counterpart of CREATEDATEBEGIN, as its Description marks.
        /// Nothing here checks that either value parses as a date or that the end is not before the
        /// begin.
        /// </summary>
        private string _CREATEDATEEND;


        /// <summary>
        /// 同步结束日期
        /// </summary>
        [Description("同步结束日期")]
        [InputTypeAttribute(inputType.DateInput)]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
        public string CREATEDATEEND
        {
            get { return _CREATEDATEEND; }
            set { _CREATEDATEEND = value; }
        }
    }
}
