/*
 * Holds one row about a material request as string properties, grouped by what each describes:
 * factory, original warehouse, part, package types, quantity, conversion packing station, route,
 * stocking area, requesting area, original bin and request time. Most of these appear as an
 * ID/code/name group in which the ID and name are hidden in their column settings and the code is
 * shown. Every property except LINENAME carries HTMLInput with required true and UpdateRead false,
 * plus a Sortable DGColumn. The class has no logic of its own.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// Derives from QDGModel and declares no constructor, so C# provides a public parameterless one
    /// and each property starts as null until assigned.
    /// </summary>
    public class CpackMatModel : QDGModel
    {

        /// <summary>
        /// The only PrimaryKey in the class. It is hidden, allows 36 characters and has a comboBox
        /// input kind.
        /// </summary>
        private string _CPREQUESTID;
        /// <summary>
        /// 要料ID
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [QMFrameWork.WebUI.Attribute.Description("要料ID")]
        [DGColumn(Hidden = true, PrimaryKey = true, frozenColumns = true, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [InputTypeAttribute(inputType.comboBox)]
        public string CPREQUESTID
        {
            get { return _CPREQUESTID; }
            set { _CPREQUESTID = value; }
        }

        /// <summary>
        /// Factory ID, hidden, with the same MaxLength of 36 as the request key. It pairs with the
        /// visible WERKSNO and the hidden WERKSNAME.
        /// </summary>
        private string _WERKSID;
        /// <summary>
        /// 工厂ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂ID")]
        [DGColumn(Hidden = true, frozenColumns = true, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputTypeAttribute(inputType.comboBox)]
        public string WERKSID
        {
            get { return _WERKSID; }
            set { _WERKSID = value; }
        }


        /// <summary>
        /// Only CPREQUESTID, WERKSID and WERKSNO set frozenColumns to true. Of these three, WERKSNO
        /// is the only one shown, and it allows 4 characters where WERKSID allows 36.
        /// </summary>
        private string _WERKSNO;
        /// <summary>
        /// 工厂
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂")]
        [DGColumn(Hidden = false, frozenColumns = true, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string WERKSNO
        {
            get { return _WERKSNO; }
            set { _WERKSNO = value; }
        }


        /// <summary>
        /// The factory name allows 10 characters, while the warehouse, part and station names that
        /// follow allow only 4.
        /// </summary>
        private string _WERKSNAME;
        /// <summary>
        /// 工厂名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂名称")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string WERKSNAME
        {
            get { return _WERKSNAME; }
            set { _WERKSNAME = value; }
        }


        /// <summary>
        /// Hidden ID of the original packaging warehouse, grouped with the visible OLDCORPCODE and
        /// the hidden OLDCORPNAME.
        /// </summary>
        private string _OLDCOPRID;
        /// <summary>
        /// 原仓库ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原仓库ID")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string OLDCOPRID
        {
            get { return _OLDCOPRID; }
            set { _OLDCOPRID = value; }
        }


        private string _OLDCORPCODE;
        /// <summary>
        /// 原包装仓库
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原包装仓库")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string OLDCORPCODE
        {
            get { return _OLDCORPCODE; }
            set { _OLDCORPCODE = value; }
        }


        private string _OLDCORPNAME;
        /// <summary>
        /// 原包装仓库名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原包装仓库名称")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string OLDCORPNAME
        {
            get { return _OLDCORPNAME; }
            set { _OLDCORPNAME = value; }
        }


        /// <summary>
        /// The part number allows 18 characters and has the widest column in the class, 150 against
        /// 100 for the rest. MATERIALNAME and MATERIALID after it are both hidden.
        /// </summary>
        private string _MATERIALNO;
        /// <summary>
        /// 零件号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件号")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 150, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputTypeAttribute(inputType.text)]
        public string MATERIALNO
        {
            get { return _MATERIALNO; }
            set { _MATERIALNO = value; }
        }


        private string _MATERIALNAME;
        /// <summary>
        /// 零件名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件名称")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string MATERIALNAME
        {
            get { return _MATERIALNAME; }
            set { _MATERIALNAME = value; }
        }


        private string _MATERIALID;
        /// <summary>
        /// 零件ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("零件ID")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string MATERIALID
        {
            get { return _MATERIALID; }
            set { _MATERIALID = value; }
        }


        /// <summary>
        /// WPACKAGETYPE and FPACKAGETYPE are separate visible columns with identical settings that
        /// differ only in their labels.
        /// </summary>
        private string _WPACKAGETYPE;
        /// <summary>
        /// 包装型号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("包装型号")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string WPACKAGETYPE
        {
            get { return _WPACKAGETYPE; }
            set { _WPACKAGETYPE = value; }
        }


        private string _FPACKAGETYPE;
        /// <summary>
        /// F包装型号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("F包装型号")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string FPACKAGETYPE
        {
            get { return _FPACKAGETYPE; }
            set { _FPACKAGETYPE = value; }
        }


        /// <summary>
        /// Quantity is held as text rather than a number, so no NumberMin or NumberMax is given and
        /// any arithmetic needs a parse first. With MaxLength 4, the longest value is four
        /// characters, such as "9999". It is also the only column here aligned to the centre.
        /// </summary>
        private string _MATCOUNT;
        /// <summary>
        /// 数量
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("数量")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.center, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string MATCOUNT
        {
            get { return _MATCOUNT; }
            set { _MATCOUNT = value; }
        }


        /// <summary>
        /// The station has two fields with the same Description label. CPACKPLACEID is a hidden
        /// comboBox that names "/Dict/GetCpackPlaceList2ComBoxDataSource" in JsonUtl, and it is the
        /// only property in this class with a JsonUtl. CPACKPLACENO below is the visible text
        /// field.
        /// </summary>
        private string _CPACKPLACEID;
        /// <summary>
        /// 转换包装台
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("转换包装台")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCpackPlaceList2ComBoxDataSource")]
        [InputTypeAttribute(inputType.comboBox)]
        public string CPACKPLACEID
        {
            get { return _CPACKPLACEID; }
            set { _CPACKPLACEID = value; }
        }


        private string _CPACKPLACENO;
        /// <summary>
        /// 转换包装台
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("转换包装台")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string CPACKPLACENO
        {
            get { return _CPACKPLACENO; }
            set { _CPACKPLACENO = value; }
        }


        private string _CPACKPLACENAME;
        /// <summary>
        /// 转换包装台名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("转换包装台名称")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string CPACKPLACENAME
        {
            get { return _CPACKPLACENAME; }
            set { _CPACKPLACENAME = value; }
        }


        /// <summary>
        /// Route ID, hidden, grouped with the visible LINENO, which allows 3 characters, and with
        /// LINENAME.
        /// </summary>
        private string _LINEID;
        /// <summary>
        /// 路线ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("路线ID")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public string LINEID
        {
            get { return _LINEID; }
            set { _LINEID = value; }
        }


        /// <summary>
        /// Stocking area code, visible, with no matching ID or name property in this class.
        /// </summary>
        private string _PREPARECORPCODE;
        /// <summary>
        /// 备货区域
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("备货区域")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string PREPARECORPCODE
        {
            get { return _PREPARECORPCODE; }
            set { _PREPARECORPCODE = value; }
        }


        private string _LINENO;
        /// <summary>
        /// 所属路线
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("所属路线")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [InputTypeAttribute(inputType.text)]
        public string LINENO
        {
            get { return _LINENO; }
            set { _LINENO = value; }
        }

        /// <summary>
        /// Unlike every other property in the class, LINENAME has no attributes, so none of the
        /// input, column or label settings apply to it.
        /// </summary>
        private string _LINENAME;
        public string LINENAME
        {
            get { return _LINENAME; }
            set { _LINENAME = value; }
        }


        /// <summary>
        /// The requesting area appears as a visible code followed by its hidden ID, the reverse of
        /// the ID-first order used by the groups above.
        /// </summary>
        private string _REQUESTCORPCODE;
        /// <summary>
        /// 要货库区
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货库区")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string REQUESTCORPCODE
        {
            get { return _REQUESTCORPCODE; }
            set { _REQUESTCORPCODE = value; }
        }


        /// <summary>
        /// A hidden ID with MaxLength 10, unlike the 36 allowed for the request and factory IDs and
        /// the 4 allowed for the part, station and route IDs.
        /// </summary>
        private string _REQUESTCORPID;
        /// <summary>
        /// 要货库区ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要货库区ID")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string REQUESTCORPID
        {
            get { return _REQUESTCORPID; }
            set { _REQUESTCORPID = value; }
        }


        /// <summary>
        /// Hidden ID of the original bin, paired with the visible OLDBINNO. Neither has a name
        /// property.
        /// </summary>
        private string _OLDBINID;
        /// <summary>
        /// 原库位ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原库位ID")]
        [DGColumn(Hidden = true, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string OLDBINID
        {
            get { return _OLDBINID; }
            set { _OLDBINID = value; }
        }


        private string _OLDBINNO;
        /// <summary>
        /// 原包装库位
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("原包装库位")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.left, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string OLDBINNO
        {
            get { return _OLDBINNO; }
            set { _OLDBINNO = value; }
        }


        /// <summary>
        /// Request time is a string rather than a DateTime, so unlike the dates in the user model
        /// no FormatDate pattern is set. It is right-aligned and allows 10 characters.
        /// </summary>
        private string _REQUESTTIME;
        /// <summary>
        /// 要料时间
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("要料时间")]
        [DGColumn(Hidden = false, frozenColumns = false, Width = 100, DataAlign = DataAlign.right, Sortable = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputTypeAttribute(inputType.text)]
        public string REQUESTTIME
        {
            get { return _REQUESTTIME; }
            set { _REQUESTTIME = value; }
        }



    }
}
