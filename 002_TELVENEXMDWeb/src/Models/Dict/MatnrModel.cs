using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 零件同步维护Model
    /// </summary>
	public class MatnrModel:System.Web.Mvc.Html.QDGModel
	{
		/// <summary>
		/// 零件 表示层对象
		/// </summary>
        [InputType(inputType.Hidden)]
        [DGColumn(Hidden = true, frozenColumns = true, Width = 100, PrimaryKey = true)]
        [HTMLInput(MaxLength = 36, required = true,UpdateRead=false)]
		[Description("零件")]
		public string MATNRID { get; set; }

		/// <summary>
		/// 零件号 表示层对象
		/// </summary>
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.left)]
		[Description("零件号")]
        [HTMLInput(required = true, MaxLength=18,UpdateRead=false)]
		public string MATNR { get; set; }

		/// <summary>
		/// 零件类别 表示层对象
		/// </summary>
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.left)]
		[Description("零件类别")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength=18, UpdateRead = false)]
		public string MATSORT { get; set; }

		/// <summary>
		/// 零件描述 表示层对象
		/// </summary>
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(required = true, MaxLength=40, UpdateRead = false)]
		[Description("零件描述")]
		public string MAKTX { get; set; }

		/// <summary>
		/// 工厂 表示层对象
		/// </summary>
        [Description("工厂")]
        [HTMLInput(required = true, MaxLength=4, UpdateRead = false)]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.left)]
		public string WERKS { get; set; }

		/// <summary>
		/// 同步时间 表示层对象
		/// </summary>
        [InputType(inputType.DateTime)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
		[Description("同步时间")]
		public DateTime CREATEDATE { get; set; }

	}
}
