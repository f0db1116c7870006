/*
 * Describes one part-transfer record for a web grid and its edit form: every property but one
 * carries QMFrameWork attributes that set its grid column (width, sorting, alignment, hidden,
 * frozen, key), its input kind, its display label, and its length and required flags. Around the
 * barcode, part and quantity, the fields pair an original and a target location at four levels:
 * route, storage bin, warehouse and plant. Each location is held as an ID, number and name triple.
 * Every value, dates included, is a string. The constructor seeds the inherited InitPageSize from
 * the application-wide PageSize.
 */
using System;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
	/// <summary>
	/// 零件位置转移
	/// </summary>
	public class MoveMaterialModel : QDGModel
	{
		/// <summary>
		/// ID is both the hidden primary key and a frozenColumns column, and the barcode column
		/// below is frozen too. Every property in this class sets UpdateRead = false and required =
		/// true, hidden ones included. ID, name and other hidden fields use MaxLength 0, while
		/// visible code fields set limits: 20 for the barcode, 18 for the part number, 3 for
		/// routes, 10 for bins and 4 for warehouse and plant codes. For route, bin and warehouse,
		/// only the number or code of each triple is a visible column. For plant, only the original
		/// WERKSNO shows, labelled 工厂, and all three target-plant fields are hidden.
		/// </summary>
		[DGColumn(frozenColumns = true, Sortable = true, Width = 80, DataAlign = DataAlign.Center, PrimaryKey = true, Hidden = true)]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		[InputTypeAttribute(inputType.@string)]
		[Description("ID")]
		public string ID { get; set; }
		/// <summary>
		/// 条码
		/// </summary>
		[DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Center)]
		[InputTypeAttribute(inputType.@string)]
		[Description("条码号")]
		[HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
		public string MATHU { get; set; }

		/// <summary>
		/// SAP物料号
		/// </summary>
		[DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.Center)]
		[InputTypeAttribute(inputType.@string)]
		[Description("零件号")]
		[HTMLInput(MaxLength = 18, UpdateRead = false, required = true)]
		public string MATERIALNO { get; set; }

		/// <summary>
		/// 物料ID
		/// </summary>
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[InputTypeAttribute(inputType.@string)]
		[Description("零件号")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string MATERIALID { get; set; }
		/// <summary>
		/// 物料名称
		/// </summary>
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[InputTypeAttribute(inputType.@string)]
		[Description("零件名称")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string MATERIALNAME { get; set; }

		/// <summary>
		/// 路线ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原路线")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string LINEID { get; set; }
		/// <summary>
		/// 路线号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("原路线")]
		[HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]
		public string LINENO { get; set; }
		/// <summary>
		/// 路线名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原路线")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string LINENAME { get; set; }

		/// <summary>
		/// 新路线ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标路线")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWLINEID { get; set; }
		/// <summary>
		/// 新路线号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("目标路线")]
		[HTMLInput(MaxLength = 3, UpdateRead = false, required = true)]
		public string NEWLINENO { get; set; }
		/// <summary>
		/// 新路线名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标路线")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWLINENAME { get; set; }

		/// <summary>
		/// 库位ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原库位")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string OLDBINID { get; set; }
		/// <summary>
		/// 库位号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("原库位")]
		[HTMLInput(MaxLength = 10, UpdateRead = false, required = true)]
		public string OLDBINNO { get; set; }
		/// <summary>
		/// 库位名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原库位")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string OLDBINNAME { get; set; }

		/// <summary>
		/// 新库位ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标库位")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWBINID { get; set; }
		/// <summary>
		/// 新库位号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("目标库位")]
		[HTMLInput(MaxLength = 10, UpdateRead = false, required = true)]
		public string NEWBINNO { get; set; }
		/// <summary>
		/// 新库位名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标库位")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWBINNAME { get; set; }

		/// <summary>
		/// 仓库ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原仓库")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string CORPID { get; set; }
		/// <summary>
		/// 仓库号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("原仓库")]
		[HTMLInput(MaxLength = 4, UpdateRead = false, required = true)]
		public string CORPCODE { get; set; }
		/// <summary>
		/// 仓库名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原仓库")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string CORPNAME { get; set; }

		/// <summary>
		/// 新仓库ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标仓库")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWCORPID { get; set; }
		/// <summary>
		/// 新仓库号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("目标仓库")]
		[HTMLInput(MaxLength = 4, UpdateRead = false, required = true)]
		public string NEWCORPCODE { get; set; }
		/// <summary>
		/// 新仓库名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标仓库")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWCORPNAME { get; set; }

		/// <summary>
		/// 工厂ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原工厂")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string WERKSID { get; set; }
		/// <summary>
		/// 工厂号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
		[Description("工厂")]
		[HTMLInput(MaxLength = 4, UpdateRead = false, required = true)]
		public string WERKSNO { get; set; }
		/// <summary>
		/// 工厂名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("原工厂")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string WERKSNAME { get; set; }

		/// <summary>
		/// 工厂ID
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标工厂")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWWERKSID { get; set; }
		/// <summary>
		/// 工厂号
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标工厂")]
		[HTMLInput(MaxLength = 4, UpdateRead = false, required = true)]
		public string NEWWERKSNO { get; set; }
		/// <summary>
		/// 工厂名称
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("目标工厂")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string NEWWERKSNAME { get; set; }
		/// <summary>
		/// The part quantity is a visible grid column, yet it is typed and stored as a string.
		/// Nothing in this class checks that it holds a number, so any code doing arithmetic on it
		/// has to parse the text first.
		/// </summary>
		[InputTypeAttribute(inputType.@string)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
		[Description("零件数量")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string MATCOUNT { get; set; }
		/// <summary>
		/// 操作人
		/// </summary>
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[InputTypeAttribute(inputType.@string)]
		[Description("操作人")]
		[HTMLInput(MaxLength = 0, UpdateRead = false, required = true)]
		public string CREATEUSER { get; set; }

		/// <summary>
		/// 操作人
		/// </summary>
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
		[InputTypeAttribute(inputType.@string)]
		[Description("操作人")]
		[HTMLInput(MaxLength = 15, UpdateRead = false, required = true)]
		public string USERDES { get; set; }
		/// <summary>
		/// 操作时间
		/// </summary>
		[DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.Center, Hidden = false)]
		[InputTypeAttribute(inputType.DateTime)]
		[Description("操作时间")]
		[HTMLInput(Width = 155, MaxLength = 0, UpdateRead = false, required = true)]
		public string CREATEDATE { get; set; }

		/// <summary>
		/// CREATEDATEBEGIN and CREATEDATEEND below are hidden DateTime inputs that share the 操作时间
		/// label with CREATEDATE. Their input width is 151, against 155 for CREATEDATE. Being
		/// strings, they keep whatever text the date input supplies, with no conversion to a date
		/// in this class.
		/// </summary>
		[InputTypeAttribute(inputType.DateTime)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("操作时间")]
		[HTMLInput(Width = 151, MaxLength = 0, UpdateRead = false, required = true)]
		public string CREATEDATEBEGIN { get; set; }

		/// <summary>
		/// Carries the same input type, label, hidden flag and widths as CREATEDATEBEGIN, so only
		/// the property name tells the two apart when they are bound or rendered.
		/// </summary>
		[InputTypeAttribute(inputType.DateTime)]
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
		[Description("操作时间")]
		[HTMLInput(Width = 151, MaxLength = 0, UpdateRead = false, required = true)]
		public string CREATEDATEEND { get; set; }

		/// <summary>
		/// The transfer-process text is a visible grid column. It is the only property here marked
		/// as a textarea input; every other property is a string or DateTime input. In the grid it
		/// takes the same 100 width as most other columns.
		/// </summary>
		[DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
		[InputTypeAttribute(inputType.textarea)]
		[Description("转移过程")]
		[HTMLInput(Width = 155, MaxLength = 0, UpdateRead = false, required = true)]
		public string DYNAMICSTATUS { get; set; }
		/// <summary>
		/// 页面初始化大小
		/// </summary>
		public MoveMaterialModel()
		{
			// Reads MvcApplication.PageSize when each instance is built and stores its string form
			// in the inherited InitPageSize. If PageSize is 20, the field becomes "20". Because
			// the value is copied at construction, an instance keeps the text it got then, even if
			// PageSize changes afterwards.
			base.InitPageSize = MvcApplication.PageSize.ToString();
		}

		/// <summary>
		/// This is the only property without attributes, so no grid column, input type, label,
		/// length or required setting is attached to it. Any grid or form settings for it have to
		/// come from elsewhere.
		/// </summary>
		public string FirstInFlag { get; set; }


	}

}
