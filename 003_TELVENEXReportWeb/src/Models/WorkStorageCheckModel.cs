/*
 * Holds the query and grid state for a work storage check screen. The constructor takes the
 * initial page size from the application-wide MvcApplication.PageSize and turns off row
 * checkboxes. Each property wraps a private field and carries attributes that declare how it
 * appears as a form input (input type, required flag, length limit, combo data url) and as a grid
 * column (width, alignment, frozen, hidden). The last three properties have no such attributes:
 * one holds result rows as WorkStorageCheck items, and two hold plain strings.
 */
using System.Collections.Generic;

using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

using TELVENEX.Common.Web.Models;
using System.Web.Mvc.Html;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Apart from the constructor, all members are plain get/set properties with no logic.
    /// </summary>
    public class WorkStorageCheckModel : QDGModel 
    {
        public WorkStorageCheckModel()
        {
            // InitPageSize is given the string form of the page size, so changing
            // MvcApplication.PageSize changes this grid's default.
            InitPageSize = MvcApplication.PageSize.ToString();
            checkbox = false;
        }              
        private string _WERKSNO;//工厂
        /// <summary>
        /// This is a hidden input that is still marked required, with a 36-character limit, and the
        /// grid shows it as a visible, sortable, centered column 100 wide.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36) ]
        [Description("工厂")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        [InputType(QMFrameWork.WebUI.inputType.HiddenInput)]
        public string WERKSNO
        {
            get { return _WERKSNO; }
            set { _WERKSNO = value; }
        }

        private string _CORPID;         //仓库
        /// <summary>
        /// The corp id is a required combo fed by the corp combo source, limited to 4 characters
        /// and hidden in the grid, while CORPCODE below is the visible frozen column.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, Hidden = true)]
        public string CORPID
        {
            get { return _CORPID; }
            set { _CORPID = value; }
        }

        private string _CORPNAME;//仓库名称        
        /// <summary>
        /// The name shares the corp combo source but has no grid column attribute and is not
        /// required.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("仓库名称")]
        [HTMLInput(UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPNAME
        {
            get { return _CORPNAME; }
            set { _CORPNAME = value; }
        }

        private string _CORPCODE;//仓位/仓库
        /// <summary>
        /// The code is the visible frozen warehouse column; it uses the same corp combo source as
        /// CORPID and CORPNAME and adds CustomType NOCHS.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string CORPCODE
        {
            get { return _CORPCODE; }
            set { _CORPCODE = value; }
        }

        private string _AREAID;//区域KEY
        /// <summary>
        /// All three area fields take their combo data from the factory combo source; this id
        /// column is frozen but hidden.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("区域")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, Hidden = true)]
        public string AREAID
        {
            get { return _AREAID; }
            set { _AREAID = value; }
        }

        private string _AREACODE;//查询区域  AREA的编号
        /// <summary>
        /// The area code has UpdateRead true, unlike most fields here, and a 10-character limit,
        /// and it is the visible frozen area column.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("区域")]
        [HTMLInput(UpdateRead = true, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string AREACODE
        {
            get { return _AREACODE; }
            set { _AREACODE = value; }
        }

        private string _AREANAME;//区域名称
        /// <summary>
        /// The area name is required and has UpdateRead true, but it has no grid column.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("区域名称")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        public string AREANAME
        {
            get { return _AREANAME; }
            set { _AREANAME = value; }
        }

        private string _LINEID;//路线主键
        /// <summary>
        /// The line id is hidden both as an input and as a grid column, and LINENO is the visible
        /// frozen line column.
        /// </summary>
        [Description("路线主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(QMFrameWork.WebUI.inputType.HiddenInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, Hidden = true)]
        public string LINEID
        {
            get { return _LINEID; }
            set { _LINEID = value; }
        }

        private string _LINENO;         //线路号
        /// <summary>
        /// The line number allows only 3 characters and, like the line name, takes its combo data
        /// from the corp combo source.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource", CustomType = "NOCHS")]
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("路线")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        public string LINENO
        {
            get { return _LINENO; }
            set { _LINENO = value; }
        }

        private string _LINENAME;//路线名称
        [InputType(QMFrameWork.WebUI.inputType.ComboBox)]
        [Description("路线名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string LINENAME
        {
            get { return _LINENAME; }
            set { _LINENAME = value; }
        }

         
        private string _MATERIALID;//零件号主键
        /// <summary>
        /// The material id is a hidden, required input and a hidden left-aligned column, and
        /// MATERIALNO is the one shown.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left, Hidden = true)]
        [InputType(QMFrameWork.WebUI.inputType.HiddenInput)]
        public string MATERIALID
        {
            get { return _MATERIALID; }
            set { _MATERIALID = value; }
        }

        private string _MATERIALNO;//零件号
        /// <summary>
        /// The material number is the only material field that is not required, and it has an
        /// 18-character limit.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, Width = 150, MaxLength = 18, CustomType = "NOCHS")]
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [InputType(QMFrameWork.WebUI.inputType.HiddenInput)]
        public string MATERIALNO
        {
            get { return _MATERIALNO; }
            set { _MATERIALNO = value; }
        }

        private string _MATERIALNAME;//零件名称
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [InputType(QMFrameWork.WebUI.inputType.HiddenInput)]
        [Description("零件名称")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left, Hidden = true)]
        public string MATERIALNAME
        {
            get { return _MATERIALNAME; }
            set { _MATERIALNAME = value; }
        }

        private string _Memo;//备注
        /// <summary>
        /// The memo is required, limited to 36 characters, and has the widest column here at 190.
        /// </summary>
        [Description("备注")]
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [InputType(QMFrameWork.WebUI.inputType.HiddenInput)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 190, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        public string Memo
        {
            get { return _Memo; }
            set { _Memo = value; }
        }

     
        private List<WorkStorageCheck> _wscmList;
        /// <summary>
        /// Holds result rows as WorkStorageCheck entities and has no input or grid column
        /// attributes.
        /// </summary>
        public List<WorkStorageCheck> wscmList
        {
            get { return _wscmList; }
            set { _wscmList = value; }
        }

        /// <summary>
        /// 是否第一次查询（或者更改了查询条件）,为空，则不进行查询
        /// </summary>
        private string _FirstInFlag;
        public string FirstInFlag
        {
            get { return _FirstInFlag; }
            set { _FirstInFlag = value; }
        }

        private string _HidMat;  //查询带出来的零件
        /// <summary>
        /// Like FirstInFlag, this is a plain string property with no input or column attributes.
        /// </summary>
        public string HidMat
        {
            get { return _HidMat; }
            set { _HidMat = value; }
        }
    }
}
