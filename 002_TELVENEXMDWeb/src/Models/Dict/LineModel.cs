/*
 * Holds one route record as a plain data object derived from QDGModel, pairing each property with
 * a private backing field and with attributes that describe its grid column, input type and form
 * constraints. A route is linked to a warehouse through separate ID, code and name properties. It
 * also carries two integer planning times whose descriptions give minutes as the unit. Getters and
 * setters only store and return values, so required flags, length limits and numeric input types
 * are declarations this class does not enforce. The route code, route name and warehouse code
 * carry the ModelDictionary attribute.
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
    #region 路线信息

    /// <summary>
    /// 路线信息
    /// </summary>
    public class LineModel : QDGModel
    {

        #region Attributes

        /// <summary>
        /// Backing field for the hidden primary-key property; null until assigned.
        /// </summary>
        private string _lineid;
        private string _lineno;
        private string _linename;
        /// <summary>
        /// Warehouse ID, code and name are independent fields, and assigning one leaves the others
        /// unchanged. The code is limited to 4 characters while the ID and name allow 36.
        /// </summary>
        private string _corpid;
        private string _corpcode;
        private string _corpname;
        /// <summary>
        /// int fields default to 0, so a route whose planning times were never set reports 0
        /// minutes rather than an empty value. Both matching inputs are marked not required.
        /// </summary>
        private int _plandate;
        private int _repeatdate;
        private string _remark;
        private string _flgdel;
        private string _createuser;
        /// <summary>
        /// Unset dates read as DateTime.MinValue because DateTime cannot be null.
        /// </summary>
        private DateTime _createdate;
        private string _updateuser;
        private DateTime _updatedate;
        #endregion

        #region Properties

        /// <summary>
        /// 路线ID
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string LINEID
        {
            get { return _lineid; }
            set { _lineid = value; }
        }

        /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [ModelDictionary]
        [HTMLInput(required = true, MaxLength = 3, UpdateRead = true, CustomType = "NOCHS")]
        public string LINENO
        {
            // UpdateRead is true only on this property, while every other HTMLInput in this class
            // sets it to false. The getter and setter are a plain pass-through despite the
            // declared 3-character, NOCHS input.
            get { return _lineno; }
            set { _lineno = value; }
        }

        /// <summary>
        /// 路线名称
        /// </summary>
        [Description("路线名称")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 180, DataAlign = DataAlign.Center)]
        [ModelDictionary]
        [HTMLInput(required = true, MaxLength = 50, UpdateRead = false)]
        public string LINENAME
        {
            get { return _linename; }
            set { _linename = value; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CORPID
        {
            get { return _corpid; }
            set { _corpid = value; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [HTMLInput(required = true, MaxLength = 4, Width = 150, UpdateRead = false)]
        [InputType(inputType.Text)]
        [ModelDictionary]
        public string CORPCODE
        {
            get { return _corpcode; }
            set { _corpcode = value; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public string CORPNAME
        {
            get { return _corpname; }
            set { _corpname = value; }
        }

        /// <summary>
        /// 规划备货时间
        /// </summary>
        [Description("规划备货时间(分钟)")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.Right)]
        [HTMLInput(required = false, MaxLength = 10, UpdateRead = false, CustomType = "number")]
        public int PLANDATE
        {
            // Stored as whole minutes per the description. The MaxLength of 10 matches the digit
            // count of int.MaxValue (2147483647), and no range check is applied here, so negative
            // values are stored as given.
            get { return _plandate; }
            set { _plandate = value; }
        }

        /// <summary>
        /// 规划循环时间
        /// </summary>
        [Description("规划循环时间(分钟)")]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.Right)]
        [HTMLInput(required = false, MaxLength = 10, UpdateRead = false, CustomType = "number")]
        public int REPEATDATE
        {
            // Follows the same storage rule as the planning stock-up time: an int in minutes that
            // defaults to 0 and is optional in the form.
            get { return _repeatdate; }
            set { _repeatdate = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        [InputType(inputType.Textarea)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.Center, DisplayLength = 8)]
        [HTMLInput(required = false, MaxLength = 250, UpdateRead = false, Width = 150, Height = 50)]
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
        public string FLGDEL
        {
            // Single-character deletion flag stored as a string. It is declared as a Text input
            // here, and the class does not interpret its value.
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
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.DateTime,FormatDate="yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
        public DateTime CREATEDATE
        {
            // The grid column formats this value as yyyy-MM-dd HH:mm:ss; it returns
            // DateTime.MinValue when unset.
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
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.DateTime)]
        [HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
        public DateTime UPDATEDATE
        {
            // Same pass-through and MinValue default as the creation date. Its grid column
            // declares DateTime alignment but sets no FormatDate pattern.
            get { return _updatedate; }
            set { _updatedate = value; }
        }

        #endregion

    }
    #endregion
}
