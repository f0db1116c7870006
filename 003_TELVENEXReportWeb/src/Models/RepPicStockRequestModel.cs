/*
 * Holds a stock request report's filters and results: a warehouse selection, a creation-date range
 * kept as strings, the returned rows and a text field, with attributes setting input kinds, length
 * limits and grid columns.
 */
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMFrameWork.Data.Attributes;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using TELVENEX.Report.BLL;
using QMFrameWork.Common.Tools;
using TELVENEX.Common;
using TELVENEX.Entity;
using TELVENEX.MD.Entity;
using TELVENEX.Report.Entity;
namespace TELVENEX.Report.Web.Models
{
    public class RepPicStockRequestModel : QDGModel
    {
		/// <summary>
		/// Required, hidden and limited to 36 characters, unlike the code and name fields below,
		/// which are optional and capped at 4.
		/// </summary>
		[InputType(inputType.HiddenInput)] 
		[HTMLInput(required=true,UpdateRead=false,MaxLength=36)] 
		[Description("仓库")] 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)] 
		public string CORPID { get; set; }
		[InputType(inputType.TextInput)] 
		[HTMLInput(required=false,UpdateRead=false,MaxLength=4)] 
		[Description("仓库")] 
		public string CORPCODE { get; set; }
		[InputType(inputType.TextInput)] 
		[HTMLInput(required=false,UpdateRead=false,MaxLength=4)] 
		[Description("仓库")] 
		public string CORPNAME { get; set; }
		/// <summary>
		/// Both date bounds are plain strings of at most 10 characters, so this class neither
		/// parses nor orders them.
		/// </summary>
		[InputType(inputType.DateInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)] 
		[Description("开始时间")]
		[HTMLInput(required=false,UpdateRead=false,MaxLength=10,Width=151)]
		public string CREATEDATEBEGIN { get; set; }
		[Description("结束时间")]
		[InputType(inputType.DateInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)] 
		[HTMLInput(required=false,UpdateRead=false,MaxLength=10,Width=151)]
		public string CREATEDATEEND { get; set; }
		/// <summary>
		/// Null until assigned; nothing here creates the list.
		/// </summary>
		public List<TELVENEX.Report.Entity.RepPicStockRequestItem> Records { get; set; }
		/// <summary>
		/// Plain text with no input or grid attributes.
		/// </summary>
		public string INFO {get;set;}
    }
}
