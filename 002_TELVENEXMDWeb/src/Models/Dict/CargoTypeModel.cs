/*
 * Describes one cargo-type record as a QDGModel subclass with no logic of its own. Each property
 * pairs a private backing field with HTMLInput, DGColumn, Description and InputType attributes,
 * which set its input control, length limit, requiredness and grid column layout. To change how a
 * field is edited or listed, edit its attributes here. CARGOTYPE and STOCKTYPE get their combobox
 * choices from the Dict controller's GetFixedComboxSource action, and the kind query value tells
 * the two apart.
 */
using QMFrameWork.WebUI.Attribute;
using System;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    public class CargoTypeModel : System.Web.Mvc.Html.QDGModel
    {
        string _cargotypeid;
        /// <summary>
        /// CARGOTYPEID is the grid's primary key but is hidden there. Its MaxLength of 36 matches
        /// CREATEUSER and UPDATEUSER.
        /// </summary>
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("货位类型")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string CARGOTYPEID
        {
            get { return _cargotypeid; }
            set { _cargotypeid = value; }
        }
        string _cargotypecode;
        /// <summary>
        /// CARGOTYPECODE is the only property in this class with UpdateRead set to true. It also
        /// carries CustomType NOCHS, as MATERIALNO does in RequestTypeModel.
        /// </summary>
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = true, CustomType = "NOCHS")]
        [DGColumn(Sortable = true, Width = 150, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("货位类型")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string CARGOTYPECODE
        {
            get { return _cargotypecode; }
            set { _cargotypecode = value; }
        }
        string _cargotypename;
        [HTMLInput(MaxLength = 20, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 150, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("货位类型名称")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string CARGOTYPENAME
        {
            get { return _cargotypename; }
            set { _cargotypename = value; }
        }
        string _cargotype;
        /// <summary>
        /// Options come from GetFixedComboxSource with kind=CargoType. Unlike STOCKTYPE, this
        /// property has no DGColumn attribute, so it declares no grid column.
        /// </summary>
        [HTMLInput(JsonUtl = "/Dict/GetFixedComboxSource?kind=CargoType", Width = 10, MaxLength = 1, required = true, UpdateRead = false)]
        [Description("存储类型")]
        [InputType(QMFrameWork.WebUI.inputType.Combobox)]
        public string CARGOTYPE
        {
            get { return _cargotype; }
            set { _cargotype = value; }
        }
        string _cargotypech;
        /// <summary>
        /// A one-character text box with no DGColumn attribute. It carries the same Description
        /// text as CARGOTYPE.
        /// </summary>
        [HTMLInput(Width = 15, MaxLength = 1, required = true, UpdateRead = false)]
        [Description("存储类型")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string CARGOTYPECH
        {
            get { return _cargotypech; }
            set { _cargotypech = value; }
        }
        string _stocktype;
        [HTMLInput(JsonUtl = "/Dict/GetFixedComboxSource?kind=STOCKTYPE", MaxLength = 1, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 100, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("堆存类型")]
        [InputType(QMFrameWork.WebUI.inputType.Combobox)]
        public string STOCKTYPE
        {
            get { return _stocktype; }
            set { _stocktype = value; }
        }
        string _remark;
        /// <summary>
        /// The memo input accepts up to 250 characters in a 150 by 50 box, while the grid column
        /// sets DisplayLength to 20.
        /// </summary>
        [HTMLInput(MaxLength = 250, required = false, UpdateRead = false, Width = 150, Height = 50)]
        [DGColumn(Sortable = true, Width = 200, DataAlign = DataAlign.left, frozenColumns = true, DisplayLength = 20)]
        [Description("备注")]
        [InputType(QMFrameWork.WebUI.inputType.Memo)]
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
        }
        string _flgdel;
        /// <summary>
        /// Declared required, yet it uses the Hidden input type rather than a text box.
        /// </summary>
        [HTMLInput( MaxLength = 1, required = true, UpdateRead = false)]
        [Description("删除标识")]
        [InputType(QMFrameWork.WebUI.inputType.Hidden)]
        public string FLGDEL
        {
            get { return _flgdel; }
            set { _flgdel = value; }
        }
        string _createuser;
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [Description("创建人")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string CREATEUSER
        {
            get { return _createuser; }
            set { _createuser = value; }
        }
        /// <summary>
        /// Both DateTime fields hold DateTime.MinValue until assigned, because DateTime is a value
        /// type and cannot be null.
        /// </summary>
        DateTime _createdate;
        [HTMLInput(MaxLength = 7, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.Center, frozenColumns = false)]
        [Description("创建时间")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public DateTime CREATEDATE
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        string _updateuser;
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left, frozenColumns = false)]
        [Description("更新人")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string UPDATEUSER
        {
            get { return _updateuser; }
            set { _updateuser = value; }
        }
        DateTime _updatedate;
        [HTMLInput(MaxLength = 7, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.Center, frozenColumns = false)]
        [Description("更新时间")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public DateTime UPDATEDATE
        {
            get { return _updatedate; }
            set { _updatedate = value; }
        }
    }
}
