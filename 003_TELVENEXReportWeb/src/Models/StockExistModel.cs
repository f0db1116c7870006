/*
 * Defines one row of a parts-in-stock report grid, along with the fields of its filter form. Each
 * property is a string over its own private field, decorated with a caption (Description), form
 * input settings (HTMLInput, InputType) and, for most, grid column settings (DGColumn). Warehouse,
 * plant, route, bin and part category each come as code, ID and name properties: the code columns
 * are left visible, while the ID and name columns carry Hidden = true. The constructor attaches a
 * cell-click script for the grid, and the two date properties, the status and the part type serve
 * as form inputs rather than grid columns.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Collections.Generic;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models {
    public class StockExistModel : QDGModel {

        /// <summary>
        /// Assigns a fresh dictionary to the inherited propertyParameter, so any entries it already
        /// held are replaced rather than merged.
        /// </summary>
        public StockExistModel() {
            propertyParameter = new Dictionary<string, string>();
            // The value is JavaScript source kept as a plain string: it forwards the clicked
            // cell's rowIndex, field and value to a page-side function named con, which must exist
            // on the page that renders the grid.
            propertyParameter.Add("onClickCell", "function (rowIndex, field, value) {con(rowIndex, field, value);}");
        }

       /// <summary>
       /// Backs MATERIALNO; MATERIALID uses the similarly named _materialno, so keep each field
       /// with its own property when renaming.
       /// </summary>
       private string _material;//零件号
        /// <summary>
        /// Holds the only frozen column, at 150 wide, and its LinkFunction names ShowDetail, a
        /// script function the page must provide for the link.
        /// </summary>
        [Description("零件号")]
        [InputType(inputType.Hidden)]
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [DGColumn(Width = 150, Sortable = true, frozenColumns = true, DataAlign = DataAlign.left, LinkFunction = "ShowDetail")]
        public string MATERIALNO {
            get { return _material; }
            set { _material = value; }
        }

        private string _materialno;
        /// <summary>
        /// Like every HTMLInput in this class, it sets required = true and UpdateRead = false.
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [InputType(inputType.Hidden)]
        [Description("零件号")]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string MATERIALID {
            get { return _materialno; }
            set { _materialno = value; }
        }

        private string _materialname;//零件名称
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [Description("零件名称")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string MATERIALNAME {
            get { return _materialname; }
            set { _materialname = value; }
        }

        /// <summary>
        /// Counts are held as strings, so the model does no numeric parsing or range checks on
        /// them.
        /// </summary>
        private string _boxcount;//箱数
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [Description("箱数")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left)]
        public string BOXCOUNT {
            get { return _boxcount; }
            set { _boxcount = value; }
        }

        private string _matsortno;//零件类别
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [Description("零件类别")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string MATSORTNO {
            get { return _matsortno; }
            set { _matsortno = value; }
        }

        /// <summary>
        /// SORTNAME is the visible column for part category; MATSORTNO above carries the hidden
        /// code.
        /// </summary>
        private string _sortname;//零件类别名称
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 18)]
        [Description("零件类别")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = false)]
        public string SORTNAME {
            get { return _sortname; }
            set { _sortname = value; }
        }

        /// <summary>
        /// Visible warehouse code, limited to 4 characters; CORPID and CORPNAME below hold the
        /// hidden ID and name.
        /// </summary>
        private string _corpcode;//仓库编码
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [Description("仓库")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = false)]
        public string CORPCODE {
            get { return _corpcode; }
            set { _corpcode = value; }
        }

        private string _corpid;//仓库ID
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 36)]
        [Description("仓库")]
        [InputType(inputType.Text)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string CORPID {
            get { return _corpid; }
            set { _corpid = value; }
        }

        private string _corpname;//仓库名称
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [Description("仓库")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 500, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string CORPNAME {
            get { return _corpname; }
            set { _corpname = value; }
        }

        /// <summary>
        /// Plant code, visible and 4 characters long; the plant ID and name follow with the same
        /// layout as the warehouse trio.
        /// </summary>
        private string _WERKSNO;//工厂编号
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [Description("工厂")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = false)]
        public string WERKSNO {
            get { return _WERKSNO; }
            set { _WERKSNO = value; }
        }
        private string _WERKSID;//工厂ID
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 36)]
        [Description("工厂")]
        [InputType(inputType.Text)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string WERKSID {
            get { return _WERKSID; }
            set { _WERKSID = value; }
        }

        private string _WERKSNAME;//工厂名称
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [Description("工厂")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string WERKSNAME {
            get { return _WERKSNAME; }
            set { _WERKSNAME = value; }
        }

        /// <summary>
        /// Route code, visible and limited to 3 characters; LINENAME below shares that 3-character
        /// limit.
        /// </summary>
        private string _LINENO;//路线编码
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 3)]
        [Description("路线")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = false)]
        public string LINENO {
            get { return _LINENO; }
            set { _LINENO = value; }
        }
        /// <summary>
        /// Unlike CORPID and WERKSID, the route ID keeps a Hidden input type.
        /// </summary>
        private string _LINEID;//路线ID
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 36)]
        [Description("路线")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string LINEID {
            get { return _LINEID; }
            set { _LINEID = value; }
        }

        private string _LINENAME;//路线名称
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 3)]
        [Description("路线")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string LINENAME {
            get { return _LINENAME; }
            set { _LINENAME = value; }
        }

        /// <summary>
        /// Bin code, shown as a visible column and limited to 10 characters.
        /// </summary>
        private string _binno;//库位编码
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 10)]
        [Description("库位")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left)]
        public string BINNO {
            get { return _binno; }
            set { _binno = value; }
        }

        private string _binid;//库位ID
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 10)]
        [Description("库位")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string BINID {
            get { return _binid; }
            set { _binid = value; }
        }

        private string _binname;//库位名称
        /// <summary>
        /// The caption here differs from BINNO and BINID, and MaxLength is given as 0.
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 0)]
        [Description("原库位")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string BINNAME {
            get { return _binname; }
            set { _binname = value; }
        }

        /// <summary>
        /// The part quantity is a string, like BOXCOUNT, and is shown as a visible column.
        /// </summary>
        private string _matcount;//物料数量
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 10)]
        [Description("零件数量")]
        [InputType(inputType.Hidden)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left)]
        public string MATCOUNT {
            get { return _matcount; }
            set { _matcount = value; }
        }

        /// <summary>
        /// CREATEDATEBEGIN and CREATEDATEEND form a start/end pair of Date inputs for the stock-in
        /// time; their grid columns are hidden, so they work as filter values only.
        /// </summary>
        private string _createdatebegin;//入库时间
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 10, Width = 151)]
        [Description("入库时间开始")]
        [InputType(inputType.Date)]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string CREATEDATEBEGIN {
            get { return _createdatebegin; }
            set { _createdatebegin = value; }
        }

        /// <summary>
        /// The end of the range; the model does nothing to ensure it falls on or after
        /// CREATEDATEBEGIN.
        /// </summary>
        private string _createdateend;//入库时间
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 10, Width = 151)]
        [InputType(inputType.Date)]
        [Description("入库时间结束")]
        [DGColumn(Width = 100, Sortable = true, frozenColumns = false, DataAlign = DataAlign.left, Hidden = true)]
        public string CREATEDATEEND {
            get { return _createdateend; }
            set { _createdateend = value; }
        }

        private string _DYNAMICSTATUS;//状态 
        /// <summary>
        /// It has no DGColumn attribute, so it is described only as a form input.
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 0, Width = 155)]
        [InputType(inputType.Text)]
        [Description("状态")]
        public string DYNAMICSTATUS {
            get { return _DYNAMICSTATUS; }
            set { _DYNAMICSTATUS = value; }
        }

        private string _SORTTYPE;//零件类型
        /// <summary>
        /// JsonUtl points the input at /Dict/GetFixedComboxSource with kind=SORTTYPE for its list
        /// of values, and its MaxLength of 1 limits the value to a single character.
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 1, JsonUtl = "/Dict/GetFixedComboxSource?kind=SORTTYPE")]
        [InputType(inputType.Text)]
        [Description("零件类型")]
        public string SORTTYPE {
            get { return _SORTTYPE; }
            set { _SORTTYPE = value; }
        }

        /// <summary>
        /// It carries no attributes of any kind, so it has no caption and no input or column
        /// settings here.
        /// </summary>
        private string _firstInFlag;
        public string FirstInFlag {
            get { return _firstInFlag; }
            set { _firstInFlag = value; }
        }
    }
}
