/*
 * Describes one row of a packing-list detail grid as nine string properties, each backed by a
 * private field whose accessors only store and return the value. QMFrameWork attributes on each
 * property give its label, grid column layout and input settings. Every property uses a Label
 * input and declares required = true, MaxLength 36 and UpdateRead = false, so the columns differ
 * only in width, hiding and freezing. The class adds no logic beyond its base QDGModel, and
 * nothing here converts or checks values.
 */
using System;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 清单明细 Model属性相关定义
    /// <summary>
    public class RepCpackMatDetailModel : QDGModel
    {
        /// <summary>
        /// This is the only property marked PrimaryKey, and it is also marked Hidden; with
        /// MATERIALNO it is one of just two columns set to frozenColumns = true, and both are 150
        /// wide.
        /// </summary>
        private string _CPACKFORMITEMID;
        /// <summary>
        /// 清单顺序号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("清单顺序号")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(PrimaryKey = true, Hidden = true, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPACKFORMITEMID
        {
            get { return this._CPACKFORMITEMID; }
            set { this._CPACKFORMITEMID = value; }
        }
        /// <summary>
        /// Like MATCOUNT, this leaves Hidden unset, so whether these two columns show depends on
        /// the DGColumn default rather than on this class.
        /// </summary>
        private string _MATERIALNO;
        /// <summary>
        /// 零件号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件号")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = true)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALNO
        {
            get { return this._MATERIALNO; }
            set { this._MATERIALNO = value; }
        }
        /// <summary>
        /// Declared visible with an explicit Hidden = false; the value is kept as any string, with
        /// no lookup against a list of package types.
        /// </summary>
        private string _WPACKAGETYPE;
        /// <summary>
        /// 包装型号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("包装型号")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string WPACKAGETYPE
        {
            get { return this._WPACKAGETYPE; }
            set { this._WPACKAGETYPE = value; }
        }
        /// <summary>
        /// The requested box count is held as text, not as a number, so any numeric use needs
        /// parsing first, and an empty or non-numeric value is stored unchanged; KanbanQuery2Model
        /// keeps its MATCOUNT as an int.
        /// </summary>
        private string _MATCOUNT;
        /// <summary>
        /// 要货箱数
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货箱数")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string MATCOUNT
        {
            get { return this._MATCOUNT; }
            set { this._MATCOUNT = value; }
        }
        /// <summary>
        /// OLDBINID and OLDBINNO share the same description; the ID form is hidden and the NO form
        /// visible, so they can be told apart only by their names, not by their labels.
        /// </summary>
        private string _OLDBINID;
        /// <summary>
        /// 原包装区位置
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原包装区位置")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string OLDBINID
        {
            get { return this._OLDBINID; }
            set { this._OLDBINID = value; }
        }
        private string _OLDBINNO;
        /// <summary>
        /// 原包装区位置
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原包装区位置")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string OLDBINNO
        {
            get { return this._OLDBINNO; }
            set { this._OLDBINNO = value; }
        }
        /// <summary>
        /// A time kept as a string and hidden from the grid; no date type or format is enforced, so
        /// whatever text is assigned is what the column holds.
        /// </summary>
        private string _REQUESTTIME;
        /// <summary>
        /// 要货时间
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货时间")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string REQUESTTIME
        {
            get { return this._REQUESTTIME; }
            set { this._REQUESTTIME = value; }
        }
        /// <summary>
        /// One of four columns in this class declared visible with Hidden = false, together with
        /// WPACKAGETYPE, OLDBINNO and UPDATEDATE.
        /// </summary>
        private string _LIFNR_MAKE;
        /// <summary>
        /// 供货商
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("供货商")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string LIFNR_MAKE
        {
            get { return this._LIFNR_MAKE; }
            set { this._LIFNR_MAKE = value; }
        }
        /// <summary>
        /// Hidden in the grid; like every property in this class it is a plain string with no
        /// initial value, so an unset value is null.
        /// </summary>
        private string _UPDATEUSERNO;
        /// <summary>
        /// 操作人名字
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("操作人名字")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string UPDATEUSERNO
        {
            get { return this._UPDATEUSERNO; }
            set { this._UPDATEUSERNO = value; }
        }
        /// <summary>
        /// Shown at width 150, the same width as REQUESTTIME, which is hidden; being a string, it
        /// carries no format or time zone of its own.
        /// </summary>
        private string _UPDATEDATE;
        /// <summary>
        /// 提出转包装请求时间
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("提出转包装请求时间")]
        [QMFrameWork.WebUI.Attribute.InputType(QMFrameWork.WebUI.inputType.Label)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = false, Sortable = true, Width = 150, DataAlign = QMFrameWork.WebUI.DataAlign.Center, frozenColumns = false)]
        [QMFrameWork.WebUI.Attribute.HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string UPDATEDATE
        {
            get { return this._UPDATEDATE; }
            set { this._UPDATEDATE = value; }
        }
    }
}
