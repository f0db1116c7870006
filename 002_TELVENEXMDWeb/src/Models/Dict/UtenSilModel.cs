/*
 * Describes one utensil record for a grid and edit form: its key, number and name, the warehouse
 * it belongs to (id, name and code), a remark, a delete flag, and creation and update audit
 * values. Every property wraps a private field named as the property in lower case, and attributes
 * set labels, grid columns and form inputs.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 器具信息表
    /// </summary>
    public class UtenSilModel : QDGModel
    {
        private string utensilid;
        private string utensilno;
        private string utensilname;
        private string corpid;
        private string corpname;
        private string corpcode;
        private string remark;
        private string flgdel;
        private string createuser;
        /// <summary>
        /// The two dates are DateTime and default to DateTime.MinValue, and the other ten fields
        /// are strings.
        /// </summary>
        private DateTime createdate;
        private string updateuser;
        private DateTime updatedate;

        /// <summary>
        /// 主键ID
        /// </summary>
        [Description("")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UTENSILID
        {
            // UTENSILID is the hidden primary-key column, and its form input is a text box of at
            // most 36 characters rather than a hidden input.
            get { return utensilid; }
            set { utensilid = value; }
        }

        /// <summary>
        /// 器具
        /// </summary>
        [Description("器具")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = true, required = true,CustomType= "NOCHS", MaxLength = 6)]
        public string UTENSILNO
        {
            // UTENSILNO is the only property here marked UpdateRead = true. It passes the custom
            // type NOCHS to HTMLInput and allows at most 6 characters.
            get { return utensilno; }
            set { utensilno = value; }
        }

        /// <summary>
        /// 器具名称
        /// </summary>
        [Description("器具名称")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 200, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string UTENSILNAME
        {
            // UTENSILNO and UTENSILNAME are the two frozen columns, and at width 200 the name
            // column is wider than any other.
            get { return utensilname; }
            set { utensilname = value; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CORPID
        {
            // CORPID is a hidden input while CORPNAME and CORPCODE are text inputs, and none of
            // the three has a grid column.
            get { return corpid; }
            set { corpid = value; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CORPNAME
        {
            get { return corpname; }
            set { corpname = value; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CORPCODE
        {
            get { return corpcode; }
            set { corpcode = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, DisplayLength = 8)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.textarea)]
        [HTMLInput(Width = 150, Height = 50, UpdateRead = false, required = false, MaxLength = 250)]
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string FLGDEL
        {
            // FLGDEL is a required text input of one character and has no grid column.
            get { return flgdel; }
            set { flgdel = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSER
        {
            get { return createuser; }
            set { createuser = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Description("创建时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime CREATEDATE
        {
            // CREATEDATE and UPDATEDATE are the columns that show time as well as date, each 130
            // wide, and both are required text inputs.
            get { return createdate; }
            set { createdate = value; }
        }

        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UPDATEUSER
        {
            // UPDATEUSER mirrors CREATEUSER: a sortable column and a required input of at most 36
            // characters.
            get { return updateuser; }
            set { updateuser = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime UPDATEDATE
        {
            get { return updatedate; }
            set { updatedate = value; }
        }
    }
}
