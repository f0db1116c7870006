/*
 * Describes one grid row of request quantities for a material at a plant and supplier, plus two
 * date ranges used as query inputs. Every value is a string property over a private backing field,
 * and attributes supply labels, column settings and input settings. DATE1, QUOTE1 and MENGE1 form
 * one set and DATE2, QUOTE2 and MENGE2 a second, with identical column settings. MATERIALID,
 * MATERIALNAME, WERKSID and WERKSNAME carry no attributes. The four CREATEDATE properties are
 * date-range inputs with no DGColumn. Unlike NotOutStockModel, the class has no constructor, so
 * InitPageSize is left to QDGModel.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 功能描述:InterchangeableRequest实体定义  
    /// 创建日期:2016-09-27 17:51:56
    /// </summary>
    public class InterchangeableRequestModel : QDGModel
    {
        #region Model
        /// <summary>
        /// There is one backing field per property, and all start null until a binder or caller
        /// assigns them.
        /// </summary>
        private string _BESIID;
        private string _MATERIALNO;
        private string _WERKSNO;
        private string _WEEKS;
        private string _DATE1;
        private string _QUOTE1;
        private string _MENGE1;
        private string _DATE2;
        private string _QUOTE2;
        private string _MENGE2;
        private string _LIFNR;
        private string _QUOTE;
        private string _MENGE;
        private string _MATERIALID;
        private string _MATERIALNAME;
        private string _WERKSID;
        private string _WERKSNAME;
        private string _CREATEDATEBEGIN1;
        private string _CREATEDATEEND1;
        private string _CREATEDATEBEGIN2;
        private string _CREATEDATEEND2;



        /// <summary>
        /// 主键
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = DataAlign.Center,frozenColumns=true)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("主键")]
        public string BESIID
        {
            // BESIID is Hidden and frozen but has no HTMLInput, and nothing in this class flags it
            // as PrimaryKey.
            set { _BESIID = value; }
            get { return _BESIID; }
        }

        /// <summary>
        /// 零件号
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [DGColumn(Sortable = true, Width = 150, Hidden = false, DataAlign = DataAlign.Center, frozenColumns = true)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("零件号")]
        public string MATERIALNO
        {
            // BESIID and MATERIALNO are the only properties with frozenColumns = true.
            set { _MATERIALNO = value; }
            get { return _MATERIALNO; }
        }

        /// <summary>
        /// 工厂
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [DGColumn(Sortable = true, Width = 80, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("工厂")]
        public string WERKSNO
        {
            // WERKSNO allows MaxLength 4 at width 80, the same width as LIFNR.
            set { _WERKSNO = value; }
            get { return _WERKSNO; }
        }

        /// <summary>
        /// 周累计要货
        /// </summary>
        [DGColumn(Sortable = true, Width = 150, Hidden = true, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("周累计要货")]
        public string WEEKS
        {
            // WEEKS is Hidden and has no HTMLInput, so it only carries a value alongside the
            // visible columns.
            set { _WEEKS = value; }
            get { return _WEEKS; }
        }

        /// <summary>
        /// 有效日期1
        /// </summary>
        [DGColumn(Sortable = true, Width = 150, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("有效日期1")]
        public string DATE1
        {
            // DATE1 starts the first set of three display-only columns, none of which has an
            // HTMLInput.
            set { _DATE1 = value; }
            get { return _DATE1; }
        }

        /// <summary>
        /// 工厂供货比例1
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("工厂供货比例1")]
        public string QUOTE1
        {
            // The ratio is held as text, so this model applies no numeric range or format to
            // QUOTE1.
            set { _QUOTE1 = value; }
            get { return _QUOTE1; }
        }

        /// <summary>
        /// 累计要货1
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("累计要货1")]
        public string MENGE1
        {
            // MENGE1 closes the first set at width 100, matching QUOTE1.
            set { _MENGE1 = value; }
            get { return _MENGE1; }
        }

        /// <summary>
        /// 有效日期2
        /// </summary>
        [DGColumn(Sortable = true, Width = 150, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("有效日期2")]
        public string DATE2
        {
            // DATE2 opens the second set, which copies the first set's Width, Sortable and Hidden
            // values exactly.
            set { _DATE2 = value; }
            get { return _DATE2; }
        }

        /// <summary>
        /// 工厂供货比例2
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("工厂供货比例2")]
        public string QUOTE2
        {
            // QUOTE2, like QUOTE1, is a string with no numeric check in this model.
            set { _QUOTE2 = value; }
            get { return _QUOTE2; }
        }

        /// <summary>
        /// 累计要货2
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("累计要货2")]
        public string MENGE2
        {
            // MENGE2 closes the second set with the same width as MENGE1.
            set { _MENGE2 = value; }
            get { return _MENGE2; }
        }

        /// <summary>
        /// 供应商
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [DGColumn(Sortable = true, Width = 80, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("供应商")]
        public string LIFNR
        {
            // LIFNR, MATERIALNO and WERKSNO are the only grid columns with a required HTMLInput;
            // LIFNR allows MaxLength 10.
            set { _LIFNR = value; }
            get { return _LIFNR; }
        }

        /// <summary>
        /// 配额
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("配额")]
        public string QUOTE
        {
            // QUOTE is a visible display column with no HTMLInput, unlike the required LIFNR above
            // it.
            set { _QUOTE = value; }
            get { return _QUOTE; }
        }

        /// <summary>
        /// 配额期累计要货
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = DataAlign.Center)]  
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.text)]
        [Description("配额期累计要货")]
        public string MENGE
        {
            // MENGE is the last property with a DGColumn; the properties below have no column
            // settings of their own.
            set { _MENGE = value; }
            get { return _MENGE; }
        }

        /// <summary>
        /// 零件ID
        /// </summary>
        public string MATERIALID
        {
            // MATERIALID and the three properties after it carry no attributes at all, so they
            // have no label, column or input settings.
            set { _MATERIALID = value; }
            get { return _MATERIALID; }
        }

        /// <summary>
        /// 零件名称
        /// </summary>
        public string MATERIALNAME
        {
            set { _MATERIALNAME = value; }
            get { return _MATERIALNAME; }
        }

        /// <summary>
        /// 工厂ID
        /// </summary>
        public string WERKSID
        {
            // WERKSID pairs with WERKSNAME as plain values next to the visible WERKSNO code.
            set { _WERKSID = value; }
            get { return _WERKSID; }
        }

        /// <summary>
        /// 工厂名称
        /// </summary>
        public string WERKSNAME
        {
            set { _WERKSNAME = value; }
            get { return _WERKSNAME; }
        }

        /// <summary>
        /// 创建日期开始
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.daterange)]
        public string CREATEDATEBEGIN1
        {
            // Each date input uses FormatDate yyyy-MM-dd, which is exactly 10 characters, matching
            // MaxLength 10.
            set { _CREATEDATEBEGIN1 = value; }
            get { return _CREATEDATEBEGIN1; }
        }

        /// <summary>
        /// 创建日期结束
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.daterange)]
        public string CREATEDATEEND1
        {
            // CREATEDATEEND1 uses the same daterange input and UpdateRead = true as
            // CREATEDATEBEGIN1.
            set { _CREATEDATEEND1 = value; }
            get { return _CREATEDATEEND1; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.daterange)]
        public string CREATEDATEBEGIN2
        {
            // The second begin/end pair repeats the first pair's attribute settings, and nothing
            // in this class ties either pair to DATE1 or DATE2.
            set { _CREATEDATEBEGIN2 = value; }
            get { return _CREATEDATEBEGIN2; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 10, FormatDate = "yyyy-MM-dd")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.daterange)]
        public string CREATEDATEEND2
        {
            // CREATEDATEEND2 closes the second range with the same 10-character yyyy-MM-dd format.
            set { _CREATEDATEEND2 = value; }
            get { return _CREATEDATEEND2; }
        }
        #endregion Model

    }
}
