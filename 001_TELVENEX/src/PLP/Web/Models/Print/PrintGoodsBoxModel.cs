/*
 * Describes one material box summary list for a sortable, paged data grid and its input form.
 * Attributes on each property set the input type, length limits and column layout. The summary ID
 * is the hidden key, and the summary number is the visible frozen column whose links go to
 * ShowDetail. The create, update and print user and time fields are all plain string columns. A
 * pair of hidden date-time inputs and a print-status dropdown add further inputs, and the
 * constructor takes the grid's starting page size from the application.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;


using  QMFrameWork.WebUI;
using  QMFrameWork.WebUI.Attribute;


namespace TELVENEX.PLP.Web.Models.Print
{
    public class PrintGoodsBoxModel : QDGModel
    {
        /// <summary>
        /// Primary-key field, hidden in the grid, with input limited to 36 characters.
        /// </summary>
        private string _matterialsgatherid;
        /// <summary>
        ///类型
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 36)]
        [DGColumn(PrimaryKey = true, Hidden = true)]
        [InputType(inputType.文本框)]
        [Description("类型")]
        public string MATERIALSGATHERID
        {
            get { return _matterialsgatherid; }
            set { _matterialsgatherid = value; }
        }

        /// <summary>
        /// Also flagged as a primary key, but this column is visible and frozen. Its LinkFunction
        /// names ShowDetail as the handler for the links in this column.
        /// </summary>
        private string _getmaterialsno;
        /// <summary>
        ///料箱汇总单号
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 20)]
        [InputType(inputType.文本框)]
        [DGColumn(PrimaryKey = true ,Hidden = false,frozenColumns = true,Sortable = true,Width = 150,DataAlign = DataAlign.left
           ,LinkFunction = "ShowDetail"
            )]
        [Description("料箱汇总单号")]
        
        public string GETMATERIALSNO
        {
            get { return _getmaterialsno; }
            set { _getmaterialsno = value; }
        }
        
        private string _createuser;
        /// <summary>
        ///创建人
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("创建人")]
        public string CREATEUSER
        {
            get { return _createuser; }
            set { _createuser = value; }
        }

        /// <summary>
        /// Creation time is kept as a string and shown centred in a 150-wide column, wider than the
        /// 100-wide user columns.
        /// </summary>
        private string _createdate;
        /// <summary>
        /// 创建时间
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]

        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        [Description("创建时间")]
        public string CREATEDATE
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        private string _updateuser;
        /// <summary>
        ///更新人
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("更新人")]
        public string UPDATEUSER
        {
            get { return _updateuser; }
            set { _updateuser = value; }
        }
        private string _updatetime;
        /// <summary>
        /// 更新时间
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        [Description("更新时间")]
        public string UPDATETIME
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }

        /// <summary>
        /// The print user and time columns follow the create and update pairs: user names
        /// left-aligned, times centred in 150-wide columns.
        /// </summary>
        private string _printuser;
        /// <summary>
        /// 打印人
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("打印人")]
        public string PRINTUSER
        {
            get { return _printuser; }
            set { _printuser = value; }
        }
        private string _printdate;
        /// <summary>
        /// 打印时间
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.文本框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        [Description("打印时间")]
        public string PRINTDATE
        {
            get { return _printdate; }
            set { _printdate = value; }
        }

        /// <summary>
        /// Print status is a dropdown whose options come from the Dict controller route given in
        /// JsonUtl, where kind PRINTFLAG1 picks the fixed list. Its caption is "print status".
        /// </summary>
        private string _printflg;
        /// <summary>
        /// 打印标记
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 4, JsonUtl = "/Dict/GetFixedComboxSource?kind=PRINTFLAG1")]
        [InputType(inputType.下拉框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("打印状态")]
        public string PRINTFLG
        {
            get { return _printflg; }
            set { _printflg = value; }
        }

        /// <summary>
        /// Together with CREATEDATEEND, this forms a pair of date-time inputs 151 wide that are
        /// hidden from the grid. Both carry the creation-time caption.
        /// </summary>
        private string _createdatebegin;
        /// <summary>
        /// 制单属性
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 7, Width = 151)]
        [InputType(inputType.日期时间框)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("创建时间")]
        public string CREATEDATEBEGIN
        {
            get { return _createdatebegin; }
            set { _createdatebegin = value; }
        }

        private string _createdateend;
        /// <summary>
        /// 制单属性
        /// </summary>
        [HTMLInput(@required = true, UpdateRead = false, MaxLength = 7, Width = 151)]
        [InputType(inputType.日期时间框)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("创建时间")]
        public string CREATEDATEEND
        {
            get { return _createdateend; }
            set { _createdateend = value; }
        }

        /// <summary>
        /// Unlike every other property here, FirstInFlag has no input, column or description
        /// attributes.
        /// </summary>
        private string _firstInFlag;
        public string FirstInFlag
        {
            get
            {
                return _firstInFlag;
            }
            set { _firstInFlag = value; }
        }

        public PrintGoodsBoxModel()
        {
            // The grid's initial page size comes from the application-wide
            // MvcApplication.PageSize, converted to the string form that InitPageSize holds.
            InitPageSize = MvcApplication.PageSize.ToString();
        }


    }
}
