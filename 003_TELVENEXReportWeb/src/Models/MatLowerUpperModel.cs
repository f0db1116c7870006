/*
 * Describes one material low/high-storage record for a QMFrameWork data grid and its edit form.
 * Most properties pair a private field with attributes. DGColumn arguments describe the grid
 * column: width, alignment, sorting, and frozen or hidden. HTMLInput and InputType describe the
 * form input: required flag, maximum length, and read-only on update. Description gives the
 * caption. A few auto-properties carry ids and names with no such attributes, and the constructor
 * sets the page size from the application setting.
 */
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    ///物料高/低储 Model
    /// </summary>
   public class MatLowerUpperModel : QDGModel
    {
       
       public MatLowerUpperModel()
        {
            // PageSize is converted to a string because InitPageSize takes text; every new
            // instance starts with the application's page size.
            InitPageSize = MvcApplication.PageSize.ToString();
        }
        #region Properties

        private string _MATLUID;
        /// <summary>
        /// The record id is marked as the grid's primary key and is hidden in the grid; like most
        /// fields here, it has UpdateRead false.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true, PrimaryKey = true)]
        [InputType(inputType.text)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("ID")]
        public string MATLUID { get { return _MATLUID; } set { _MATLUID = value; } }

        
        private string _MATERIALNO;
        /// <summary>
        /// MATERIALNO is the only property with UpdateRead true and is limited to 18 characters; it
        /// and MATERIALNAME are the only two columns marked frozen.
        /// </summary>
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 18)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.left)]
        [Description("零件号")]
        public string MATERIALNO { get { return _MATERIALNO; } set { _MATERIALNO = value; } }

        private string _MATERIALNAME;
        [InputType(inputType.text)]
        [HTMLInput(required = true, UpdateRead = false)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("零件名称")]
        public string MATERIALNAME { get { return _MATERIALNAME; } set { _MATERIALNAME = value; } }

        private string _CORPCODE;
        /// <summary>
        /// CORPCODE and WERKSNO both allow at most 4 characters and have unattributed companions
        /// CORPID, CORPNAME, WERKSID and WERKSNAME further down.
        /// </summary>
        [InputType(inputType.text)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库")]
        public string CORPCODE { get { return _CORPCODE; } set { _CORPCODE = value; } }
        
        private string _WERKSNO;
        [InputType(inputType.text)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        public string WERKSNO { get { return _WERKSNO; } set { _WERKSNO = value; } }

         private string _LINENO;
         /// <summary>
         /// LINENO allows at most 3 characters and, like CORPCODE and WERKSNO, has unattributed
         /// LINEID and LINENAME companions.
         /// </summary>
         [HTMLInput(required = true, MaxLength = 3, UpdateRead = false)]
         [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
         [Description("路线")]
         [InputType(inputType.text)]
         public string LINENO { get { return _LINENO; } set { _LINENO = value; } }

         private string _BINNO;
         [InputType(inputType.text)]
         [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
         [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
         [Description("区域/库位")]
         public string BINNO { get { return _BINNO; } set { _BINNO = value; } }

         private string _AREACODE;
         /// <summary>
         /// AREACODE is a hidden grid column but is still marked as a required input of up to 10
         /// characters.
         /// </summary>
         [InputType(inputType.text)]
         [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
         [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
         [Description("区域")]
         public string AREACODE { get { return _AREACODE; } set { _AREACODE = value; } }

         private string _SORTNAME;
         [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
         [InputType(inputType.text)]
         [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
         [Description("零件类别")]
         public string SORTNAME { get { return _SORTNAME; } set { _SORTNAME = value; } }

         private string _CARGOTYPE;
         [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
         [InputType(inputType.text)]
         [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
         [Description("存储方式")]
         public string CARGOTYPE { get { return _CARGOTYPE; } set { _CARGOTYPE = value; } }

        private string _HUSUM;
        /// <summary>
        /// HUSUM, ALERTNUM, LOWNUM and UPNUM are held as strings with text inputs, so this model
        /// itself puts no numeric type on them.
        /// </summary>
        [InputType(inputType.text)]
        [HTMLInput(required = true, UpdateRead = false)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("库存数")]
        public string HUSUM { get { return _HUSUM; } set { _HUSUM = value; } }
        
        private string _ALERTNUM;
        [HTMLInput(required = true, UpdateRead = false)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("低/高储报警值")]
        public string ALERTNUM { get { return _ALERTNUM; } set { _ALERTNUM = value; } }

        private string _ALERTTIME;
        /// <summary>
        /// ALERTTIME is the only date input; its grid column is 160 wide while the form input is
        /// 151 wide.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 160, DataAlign = DataAlign.left)]
        [HTMLInput(required = true, Width = 151, UpdateRead = false)]
        [InputType(inputType.date)]
        [Description("报警时间")]
        public string ALERTTIME { get { return _ALERTTIME; } set { _ALERTTIME = value; } }

        private string _LOWNUM;
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(required = true, UpdateRead = false)]
        [Description("低储差值")]
        public string LOWNUM { get { return _LOWNUM; } set { _LOWNUM = value; } }

        private string _UPNUM;
        [InputType(inputType.text)]
        [HTMLInput(required = true, UpdateRead = false)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("高储差值")]
        public string UPNUM { get { return _UPNUM; } set { _UPNUM = value; } }
        
        /// <summary>
        /// These auto-properties carry no DGColumn, HTMLInput or Description attributes, unlike the
        /// field-backed properties above.
        /// </summary>
        public string MATERIALID { get; set; }

        public string WERKSID { get; set; }

        public string WERKSNAME { get; set; }

        public string CORPID { get; set; }

        public string CORPNAME { get; set; }

        public string LINEID { get; set; }

        public string LINENAME { get; set; }
        
        private string _LOWUPFLAG;
        /// <summary>
        /// LOWUPFLAG is a select input whose options come from the Dict combobox url with
        /// kind=LOWUPFLAG; it has no DGColumn attribute.
        /// </summary>
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false, JsonUtl = "/Dict/GetFixedComboxSource?kind=LOWUPFLAG")]
        [InputType(inputType.select)]
        [Description("高低储标识")]
        public string LOWUPFLAG { get { return _LOWUPFLAG; } set { _LOWUPFLAG = value; } }
                
        public string FirstInFlag { get; set; }
        #endregion
    }
}
