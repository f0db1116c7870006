/*
 * Holds the search conditions and results for a stock-in report view. The warehouse id is a
 * hidden, required input and a hidden grid column. The warehouse code and name are visible text
 * inputs, and the date pair are date inputs stored as strings. Records and INFO carry the output
 * and have no UI attributes.
 */
using System.Collections.Generic;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Report.Entity;
namespace TELVENEX.Report.Web.Models
{
    public class RepPicStockInModel : QDGModel
    {
        /// <summary>
        /// The id is required and hidden, so it must be filled by the page rather than typed by the
        /// user. Its limit is 36 characters.
        /// </summary>
        string _corpid;

        [Description("仓库")]
        [InputType(inputType.hidden)]
        [DGColumn(frozenColumns = false, DataAlign = QMFrameWork.WebUI.DataAlign.center, Hidden = true, Sortable = true, Width = 100)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CORPID { get { return _corpid; } set { _corpid = value; } }

        /// <summary>
        /// The code and name inputs both allow at most 4 characters.
        /// </summary>
        string _corpcode;
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        [Description("仓库")]
        public string CORPCODE { get { return _corpcode; } set { _corpcode = value; } }

        string _corpname;
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        [Description("仓库")]
        public string CORPNAME { get { return _corpname; } set { _corpname = value; } }

        /// <summary>
        /// The dates are kept as strings with a 10-character limit, which fits a yyyy-MM-dd value.
        /// An empty string is allowed because neither date is required.
        /// </summary>
        string _createdatebegin;
        [DGColumn(frozenColumns = false, DataAlign = QMFrameWork.WebUI.DataAlign.center, Hidden = true, Sortable = true, Width = 100)]
        [Description("开始时间")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 10, Width = 151)]
        [InputType(inputType.date)]
        public string CREATEDATEBEGIN { get { return _createdatebegin; } set { _createdatebegin = value; } }

        string _createdateend;
        [DGColumn(frozenColumns = false, DataAlign = QMFrameWork.WebUI.DataAlign.center, Hidden = true, Sortable = true, Width = 100)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 10, Width = 151)]
        [InputType(inputType.date)]
        [Description("结束时间")]
        public string CREATEDATEEND { get { return _createdateend; } set { _createdateend = value; } }

        /// <summary>
        /// The result rows and a free-text message are set by the caller. Neither has input or grid
        /// attributes.
        /// </summary>
        List<RepPicStockInItem> _records;
        public List<RepPicStockInItem> Records { get { return _records; } set { _records = value; } }

        string _info;
        public string INFO { get { return _info; } set { _info = value; } }

    }
}
