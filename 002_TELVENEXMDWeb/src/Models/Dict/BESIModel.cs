/*
 * Holds one supply-quota record for a grid and edit form: a key, the material, the plant code, and
 * two slots that each have a supply ratio, a valid-from date, a valid-to date and a cumulative
 * quantity. Every property is a string over a private field named as the property in lower case,
 * except InfoList, whose field is vInfolist. Attributes drive the display: DGColumn shapes grid
 * columns, InputTypeAttribute and HTMLInput shape form fields, and Description supplies labels.
 */
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 货源清单
    /// </summary>
    public class BESIModel : QDGModel
    {
        /// <summary>
        /// The fields hold raw text, and nothing in this class parses or checks the dates or
        /// numbers they carry.
        /// </summary>
        private string besiid;
        private string materialid;
        private string materialno;
        private string materialname;
        private string werksno;
        private string vdatu1;
        private string quote1;
        private string bdatu1;
        private string menge1;
        private string quote2;
        private string vdatu2;
        private string bdatu2;
        private string menge2;

        /// <summary>
        /// BESI主键
        /// </summary>
        [Description("BESI主键")]
        [DGColumn(Hidden = true, frozenColumns = true, PrimaryKey = true)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.hidden)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string BESIID
        {
            // BESIID is marked PrimaryKey and hidden in the grid, and its form field is a hidden,
            // required input of at most 36 characters.
            get { return besiid; }
            set { besiid = value; }
        }

        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string MATERIALID
        {
            // MATERIALID has form attributes but no DGColumn. MATERIALNO shares its label and is
            // the sortable grid column.
            get { return materialid; }
            set { materialid = value; }
        }

        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        public string MATERIALNO
        {
            get { return materialno; }
            set { materialno = value; }
        }

        public string MATERIALNAME
        {
            // MATERIALNAME carries no attributes, so this class gives it no label, column or input
            // settings.
            get { return materialname; }
            set { materialname = value; }
        }

        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [HTMLInput(UpdateRead = false, MaxLength = 10)]
        public string WERKSNO
        {
            get { return werksno; }
            set { werksno = value; }
        }

        /// <summary>
        /// 有效日期1
        /// </summary>
        [Description("有效日期1")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string VDATU1
        {
            // The four date properties of the two slots are strings paired with a date input and a
            // yyyy-MM-dd FormatDate, and no DateTime conversion happens here.
            get { return vdatu1; }
            set { vdatu1 = value; }
        }

        /// <summary>
        /// 比例1
        /// </summary>
        [Description("供货比例1")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string QUOTE1
        {
            // The ratio and quantity properties of both slots have only a grid column, with no
            // InputTypeAttribute or HTMLInput.
            get { return quote1; }
            set { quote1 = value; }
        }

        /// <summary>
        /// 有效截止日期1
        /// </summary>
        [Description("有效截止日期1")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string BDATU1
        {
            get { return bdatu1; }
            set { bdatu1 = value; }
        }

        /// <summary>
        /// 累计供货量1
        /// </summary>
        [Description("累计供货量1")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string MENGE1
        {
            get { return menge1; }
            set { menge1 = value; }
        }

        /// <summary>
        /// 供货比例2
        /// </summary>
        [Description("供货比例2")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string QUOTE2
        {
            get { return quote2; }
            set { quote2 = value; }
        }

        /// <summary>
        /// 有效日期2
        /// </summary>
        [Description("有效日期2")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string VDATU2
        {
            get { return vdatu2; }
            set { vdatu2 = value; }
        }

        /// <summary>
        /// 有效截止日期2
        /// </summary>
        [Description("有效截止日期2")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Center, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string BDATU2
        {
            get { return bdatu2; }
            set { bdatu2 = value; }
        }

        /// <summary>
        /// 累计供货量2
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string MENGE2
        {
            // MENGE2 has no Description attribute, unlike MENGE1 in the first slot.
            get { return menge2; }
            set { menge2 = value; }
        }

        /// <summary>
        /// 数据信息状态列表
        /// </summary>
        private string vInfolist;
        public string InfoList
        {
            get
            {
                // InfoList has no attributes, so it has no DGColumn or input settings and only
                // carries text on the model.
                return vInfolist;
            }
            set
            {
                vInfolist = value;
            }
        }
    }
}
