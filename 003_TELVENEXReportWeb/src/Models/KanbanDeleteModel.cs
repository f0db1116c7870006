/*
 * Describes one row of a kanban grid, keyed by the barcode RequestHU. Each of the twelve
 * properties sets a 100-wide, centred, sortable column and a required input. Every column is
 * frozen except the request date DATE1 and the request time REQUESTTIME. Those two are also the
 * only inputs with UpdateRead = false and a length limit other than 20. The properties are plain
 * fields with no logic of their own.
 */
using System;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Report.Entity;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    public class KanbanDeleteModel : QDGModel
    {
        /// <summary>
        /// RequestHU is the only property marked PrimaryKey, so it alone identifies a row in the
        /// grid.
        /// </summary>
        private String _requestHU;
        /// <summary>
        /// 条码号
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true, PrimaryKey = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("条码号")]
        public string RequestHU
        {
            get { return _requestHU; }
            set { _requestHU = value; }
        }
        /// <summary>
        /// The part number is frozen like the barcode, so it stays in place while the other columns
        /// scroll.
        /// </summary>
        private String _material;
        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("零件号")]
        public string Material
        {
            get { return _material; }
            set { _material = value; }
        }
        private String _requestUser;
        /// <summary>
        /// 要货人
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("要货人")]
        public string RequestUser
        {
            get { return _requestUser; }
            set { _requestUser = value; }
        }
        /// <summary>
        /// DATE1 is a DateTime, so it holds DateTime.MinValue until set. The grid shows it through
        /// FormatDate as yyyy-MM-dd, and its input accepts at most 10 characters, the length of
        /// that format.
        /// </summary>
        private DateTime _date1;
        /// <summary>
        /// 要货日期
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        [InputType(inputType.Date)]
        [HTMLInput(required = true, MaxLength = 10, UpdateRead = false)]
        [Description("要货日期")]
        public DateTime DATE1
        {
            get { return _date1; }
            set { _date1 = value; }
        }
        /// <summary>
        /// The request time is a plain string with no date format applied. Its limit of 19 fits a
        /// yyyy-MM-dd HH:mm:ss value.
        /// </summary>
        private string _requestTime;
        /// <summary>
        /// 要货时间
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 19, UpdateRead = false)]
        [Description("要货时间")]
        public string REQUESTTIME
        {
            get { return _requestTime; }
            set { _requestTime = value; }
        }
        /// <summary>
        /// The plant, location, request place, supplier and carrier columns below share the same
        /// settings: frozen, sortable, required, 20 characters and UpdateRead = true.
        /// </summary>
        private String _factory;
        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("工厂")]
        public string Factory
        {
            get { return _factory; }
            set { _factory = value; }
        }
        private String _location;
        /// <summary>
        /// 位置
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("位置")]
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
        private String _requestPlace;
        /// <summary>
        /// 要货地
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("要货地")]
        public string RequestPlace
        {
            get { return _requestPlace; }
            set { _requestPlace = value; }
        }
        private String _supplier;
        /// <summary>
        /// 供应商
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("供应商")]
        public string Supplier
        {
            get { return _supplier; }
            set { _supplier = value; }
        }
        private String _chunYun;
        /// <summary>
        /// 承运商
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("承运商")]
        public string ChunYun
        {
            get { return _chunYun; }
            set { _chunYun = value; }
        }
        /// <summary>
        /// The quantity is kept as a string, so its column sorts and shows whatever text it was
        /// given.
        /// </summary>
        private String _requestNumber;
        /// <summary>
        /// 数量
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("数量")]
        public string RequestNumber
        {
            get { return _requestNumber; }
            set { _requestNumber = value; }
        }
        /// <summary>
        /// ConfirmFlag is the only bool here and uses a radio input. It reads false until set, and
        /// MaxLength 20 is carried over from the text columns.
        /// </summary>
        private bool _confirmFlag;
        /// <summary>
        /// 确认标识
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Radio)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        [Description("确认标识")]
        public bool ConfirmFlag
        {
            get { return _confirmFlag; }
            set { _confirmFlag = value; }
        }


    }
}
