/*
 * Holds one request-type row that links a plant (WERKSNO), a warehouse (CORPCODE) and a part to a
 * request type and a stock-consumption time. It is a QDGModel subclass with no methods of its own.
 * Most properties pair a private backing field with attributes that set input type, length,
 * requiredness and grid column layout. CORPID and CORPNAME carry no attributes and only move
 * values. REQTYPE draws its options from the Dict controller's GetFixedComboxSource action with
 * kind=REQTYPE, and the audit fields at the end add a date format for their grid columns.
 */
using QMFrameWork.WebUI.Attribute;
using System;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    public class RequestTypeModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// The hidden grid primary key. Like MATERIALID, it allows 36 characters.
        /// </summary>
        string _id;
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("主键ID")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        string _werksNo;
        /// <summary>
        /// WERKSNO, CORPCODE and MATERIALNO are the only properties in this class with UpdateRead
        /// set to true. Of these, only MATERIALNO also carries CustomType NOCHS.
        /// </summary>
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = true)]
        [DGColumn(Sortable = true, Width = 120, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("工厂")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string WERKSNO
        {
            get { return _werksNo; }
            set { _werksNo = value; }
        }
        string _corpCode;
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = true)]
        [DGColumn(Sortable = true, Width = 120, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("仓库")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string CORPCODE
        {
            get { return _corpCode; }
            set { _corpCode = value; }
        }
        /// <summary>
        /// CORPID and CORPNAME are plain get/set pairs with no input, grid or description
        /// attributes.
        /// </summary>
        string _corpid;
        public string CORPID
        {
            get { return _corpid; }
            set { _corpid = value; }
        }
        string _corpname;
        public string CORPNAME
        {
            get { return _corpname; }
            set { _corpname = value; }
        }
        string _materialId;
        /// <summary>
        /// MATERIALID has no DGColumn attribute, while MATERIALNO and MATERIALNAME do. MATERIALNAME
        /// is the only part field marked not required.
        /// </summary>
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [Description("零件")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string MATERIALID
        {
            get { return _materialId; }
            set { _materialId = value; }
        }
        string _materialNo;
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = true, CustomType = "NOCHS")]
        [DGColumn(Sortable = true, Width = 120, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("零件号")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string MATERIALNO
        {
            get { return _materialNo; }
            set { _materialNo = value; }
        }
        string _materialName;
        [HTMLInput(MaxLength = 50, required = false, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 120, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("零件名称")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string MATERIALNAME
        {
            get { return _materialName; }
            set { _materialName = value; }
        }
        string _reqtype;
        /// <summary>
        /// Allows up to 4 characters, whereas the combobox codes in CargoTypeModel are limited to
        /// one.
        /// </summary>
        [HTMLInput(JsonUtl = "/Dict/GetFixedComboxSource?kind=REQTYPE", MaxLength = 4, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 100, frozenColumns = true, DataAlign = DataAlign.left)]
        [Description("要货类型")]
        [InputType(QMFrameWork.WebUI.inputType.Combobox)]
        public string REQTYPE
        {
            get { return _reqtype; }
            set { _reqtype = value; }
        }
        /// <summary>
        /// An int, so an unset value reads as 0 rather than null. The input uses CustomType number
        /// with no MaxLength, and the grid column is right-aligned.
        /// </summary>
        int _consumetime;
        [HTMLInput(UpdateRead = false, required = true, CustomType = "number")]
        [DGColumn(Sortable = true, Width = 100, frozenColumns = true, DataAlign = DataAlign.right)]
        [Description("库存消耗时间")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public int CONSUMETIME
        {
            get { return _consumetime; }
            set { _consumetime = value; }
        }
        string _remark;
        /// <summary>
        /// The grid column here is not sortable and shows DisplayLength 7, though the input accepts
        /// up to 250 characters.
        /// </summary>
        [HTMLInput(MaxLength = 250, required = false, UpdateRead = false, Width = 150, Height = 50)]
        [DGColumn(Sortable = false, Width = 150, DataAlign = DataAlign.left, DisplayLength = 7)]
        [Description("备注")]
        [InputType(QMFrameWork.WebUI.inputType.Memo)]
        public string REMARK
        {
            get { return _remark; }
            set { _remark = value; }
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
        DateTime _createdate;
        /// <summary>
        /// FormatDate gives four-digit year, month, day and 24-hour time down to seconds.
        /// CargoTypeModel's date columns set no FormatDate.
        /// </summary>
        [HTMLInput(MaxLength = 7, required = true, UpdateRead = false)]
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.Center, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建日期")]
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
        [DGColumn(Sortable = true, Width = 130, DataAlign = DataAlign.Center, frozenColumns = false, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("更新日期")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public DateTime UPDATEDATE
        {
            get { return _updatedate; }
            set { _updatedate = value; }
        }
        string _flgdel;
        /// <summary>
        /// Uses the TextBox input type, whereas FLGDEL in CargoTypeModel uses Hidden.
        /// </summary>
        [HTMLInput(MaxLength = 1, required = true, UpdateRead = false)]
        [Description("删除标志")]
        [InputType(QMFrameWork.WebUI.inputType.TextBox)]
        public string FLGDEL
        {
            get { return _flgdel; }
            set { _flgdel = value; }
        }
    }

}
