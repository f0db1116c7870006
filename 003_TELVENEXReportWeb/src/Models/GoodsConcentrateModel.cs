/*
 * Holds the grid and form model for a goods-concentration query: part, request date, plant,
 * warehouse, quantity, a time-interval setting and a search flag. The grid and form attributes on
 * each property set its label, input type, length limit and required or read flags. Only
 * REQUESTTIME has logic of its own: when empty it fills itself with yesterday's date. Other
 * properties are plain fields with no attributes, or a Description only, and carry values without
 * any rendering settings.
 */
using System;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Report.Entity;
using System.Web.Mvc.Html;
using QMFrameWork.Common.Serialization;

namespace TELVENEX.Report.Web.Models
{
    public class GoodsConcentrateModel : QDGModel
    {
        /// <summary>
        /// MATERIALID is the grid's primary key but is hidden. MATERIALNO below is the visible,
        /// frozen part column.
        /// </summary>
        private String _materialId;
        /// <summary>
        /// 零件ID
        /// </summary>
        [Description("零件ID")]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center, PrimaryKey = true, Hidden = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALID
        {
            get { return _materialId; }
            set { _materialId = value; }
        }
        private String _materialNo;
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [DGColumn(Width = 100, DataAlign = DataAlign.Center, frozenColumns = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALNO
        {
            get { return _materialNo; }
            set { _materialNo = value; }
        }
        /// <summary>
        /// MATERIALNAME carries no attributes, so no label, column or input settings come with it.
        /// </summary>
        private String _materialName;
        public string MATERIALNAME
        {
            get { return _materialName; }
            set { _materialName = value; }
        }
        /// <summary>
        /// The field starts as string.Empty rather than null, so the first read of REQUESTTIME
        /// fills in the default.
        /// </summary>
        private string _requestTime=string.Empty;
        /// <summary>
        /// 要货日期
        /// </summary>
        [Description("要货日期")]
        [InputType(inputType.Date)]
        [HTMLInput(required = true, MaxLength = 19, UpdateRead = false )]
        public string REQUESTTIME
        {
            // When the field is null or empty, the getter stores the day before the server's
            // current local date as yyyy-MM-dd. On the first of a month, AddDays(-1) gives the
            // last day of the previous month. Setting null or an empty string makes the next read
            // compute the date again at that time. The default uses 10 of the 19 characters
            // MaxLength allows.
            get {
                if (string.IsNullOrEmpty(_requestTime))
                {
                    _requestTime = (DateTime.Now.AddDays(-1)).ToString("yyyy-MM-dd");
                } return _requestTime; }
            set { _requestTime = value; }
        }
        /// <summary>
        /// WERKSID has only a Description and no input settings. The form input for the plant is
        /// WERKSNO.
        /// </summary>
        private String _werksId;
        [Description("工厂")]
        public string WERKSID
        {
            get { return _werksId; }
            set { _werksId = value; }
        }
        /// <summary>
        /// Unlike the part and warehouse inputs, WERKSNO is marked UpdateRead = true.
        /// </summary>
        private String _werksNo;
        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        public string WERKSNO
        {
            get { return _werksNo; }
            set { _werksNo = value; }
        }
        private string _werksName;
        /// <summary>
        /// 工厂名称
        /// </summary>
        [Description("工厂名称")]
        public string WERKSNAME
        {
            get { return _werksName; }
            set { _werksName = value; }
        }
        private String _corpId;
        [Description("仓库")]
        public string CORPID
        {
            get { return _corpId; }
            set { _corpId = value; }
        }
        private String _corpName;
        [Description("仓库名称")]
        public string CORPNAME
        {
            get { return _corpName; }
            set { _corpName = value; }
        }
        /// <summary>
        /// The warehouse code input is limited to 4 characters, the shortest limit in this model.
        /// </summary>
        private String _corpCode;
        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        public string CORPCODE
        {
            get { return _corpCode; }
            set { _corpCode = value; }
        }
        /// <summary>
        /// The quantity is a string, so nothing in this type checks that it is numeric.
        /// </summary>
        private String _requestNumber;
        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        public string RequestNumber
        {
            get { return _requestNumber; }
            set { _requestNumber = value; }
        }
        /// <summary>
        /// StatisticalTimeZone uses the Common input type and, unlike the interval below, is not
        /// marked required.
        /// </summary>
        private String _statisticalTimeZone;
        /// <summary>
        /// 时间段
        /// </summary>
        [Description("时间段")]
        [InputType(inputType.Common)]
        [HTMLInput(MaxLength = 20, UpdateRead = true)]
        public string StatisticalTimeZone
        {
            get { return _statisticalTimeZone; }
            set { _statisticalTimeZone = value; }
        }
        /// <summary>
        /// The interval is an int, so it reads as 0 until set, even though the input is required
        /// with MaxLength 20.
        /// </summary>
        private int _statisticalTime;
        /// <summary>
        /// 统计时间间隔
        /// </summary>
        [Description("统计时间间隔")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = true)]
        public int StatisticalTime
        {
            get { return _statisticalTime; }
            set { _statisticalTime = value; }
        }
        private String _info;
        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// The search flag is kept as a string rather than a bool, so any value passes through
        /// unchanged.
        /// </summary>
        private string _blnSearch;
        /// <summary>
        /// 是否查询
        /// </summary>
        [Description("是否查询")]
        [InputType(inputType.Common)]
        [HTMLInput( MaxLength = 20, UpdateRead = true)]
        public string BlnSearch
        {
            get { return _blnSearch; }
            set { _blnSearch = value; }
        }
    }

}
