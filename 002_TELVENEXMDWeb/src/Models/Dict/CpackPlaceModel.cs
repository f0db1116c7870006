/*
 * Holds one conversion packing station record as a plain data object derived from QDGModel. Each
 * property has its own private backing field and carries attributes from
 * QMFrameWork.WebUI.Attribute that describe its grid column, input type and form constraints. The
 * getters and setters only store and return values, so flags such as required and limits such as
 * MaxLength are declarations and this class does not check them. The station is tied to a
 * warehouse through three separate properties (ID, code and name), and nothing here keeps those
 * three in step.
 */
using System;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.Common.Tools;

namespace TELVENEX.MD.Web.Models.Dict
{
    #region 转换包装台信息

    /// <summary>
    /// 转换包装台信息
    /// </summary>
    public class CpackPlaceModel : QDGModel
    {

        #region Attributes

        /// <summary>
        /// Backing field for the key property, which is the only one marked PrimaryKey and whose
        /// column is hidden. A record is therefore identified by this value, not by the visible
        /// station code; it is null until assigned.
        /// </summary>
        private string _cpackplaceid;
        private string _cpackplaceno;
        private string _cpackplacename;
        /// <summary>
        /// The warehouse ID, code and name fields are stored separately, and setting one leaves the
        /// others unchanged. A caller filling a record must set all three so they describe the same
        /// warehouse.
        /// </summary>
        private string _corpid;
        private string _corpcode;
        private string _corpname;
        private string _remark;
        private string _flgdel;
        private string _createuser;
        /// <summary>
        /// DateTime is a value type, so an unset creation or update date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _createdate;
        private string _updateuser;
        private DateTime _updatedate;
        #endregion

        #region Properties

        /// <summary>
        /// 转换包装台ID
        /// </summary>
        [Description("转换包装台")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CPACKPLACEID
        {
            // Plain pass-through with no trimming or validation, so an ID longer than the declared
            // MaxLength of 36 is accepted here.
            get { return _cpackplaceid; }
            set { _cpackplaceid = value; }
        }

        /// <summary>
        /// 转换包装台代码
        /// </summary>
        [Description("转换包装台")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(required = true, MaxLength = 20, UpdateRead = false, CustomType = "NOCHS")]
        public string CPACKPLACENO
        {
            get { return _cpackplaceno; }
            set { _cpackplaceno = value; }
        }

        /// <summary>
        /// 转换包装台名称
        /// </summary>
        [Description("转换包装台名称")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center)]
        [HTMLInput(required = true, MaxLength = 50, UpdateRead = false)]
        public string CPACKPLACENAME
        {
            get { return _cpackplacename; }
            set { _cpackplacename = value; }
        }

        /// <summary>
        /// 原包装仓库
        /// </summary>
        [Description("原包装仓库")]
        [InputType(inputType.ComboBox)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false, Width = 155, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPID
        {
            // This is the only warehouse property declared as a ComboBox input. The code and name
            // properties repeat its data-source attribute value but declare no input type.
            get { return _corpid; }
            set { _corpid = value; }
        }

        /// <summary>
        /// 原包装仓库
        /// </summary>
        [Description("原包装仓库")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPCODE
        {
            get { return _corpcode; }
            set { _corpcode = value; }
        }

        /// <summary>
        /// 原包装仓库名称
        /// </summary>
        [Description("原包装仓库名称")]
        [HTMLInput(JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPNAME
        {
            get { return _corpname; }
            set { _corpname = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        [InputType(inputType.Textarea)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 200, DataAlign = DataAlign.Center, DisplayLength = 15)]
        [HTMLInput(required = false, MaxLength = 250, UpdateRead = false, Width = 150)]
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [InputType(inputType.HiddenField)]
        [HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
        public string FLGDEL
        {
            // Single-character flag (MaxLength 1), declared as a hidden input so it has no visible
            // form field; the class stores the string without interpreting it.
            get { return _flgdel; }
            set { _flgdel = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CREATEUSER
        {
            get { return _createuser; }
            set { _createuser = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Description("创建时间")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.DateTime, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
        public DateTime CREATEDATE
        {
            // Returns DateTime.MinValue when never set; the grid column formats the value with the
            // pattern yyyy-MM-dd HH:mm:ss.
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string UPDATEUSER
        {
            get { return _updateuser; }
            set { _updateuser = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.DateTime, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
        public DateTime UPDATEDATE
        {
            get { return _updatedate; }
            set { _updatedate = value; }
        }

        #endregion

    }
    #endregion
}
