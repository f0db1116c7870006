/*
 * Describes one stock-alert row for a QMFrameWork data grid: part number and name, route,
 * warehouse, plant, HU count, quantity per package, total stock and alert time. Every value,
 * counts included, is held as a string. Each property's attributes give its grid column settings,
 * label and input limits; the first seven grid columns are frozen and ALERTTIME is not. WERKSNO
 * has input attributes but no grid column, and the trailing ID, name, FLAG and QueryImport
 * properties carry no attributes at all.
 */
using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute; 
using System.ComponentModel.DataAnnotations;
using QMFrameWork.WebUI;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// 物料库存报警信息
    /// </summary>
    public class ALertModel: QDGModel
    { 
        /// <summary>
        /// MATERIALNO is the only property here marked UpdateRead = true; all other input fields
        /// use UpdateRead = false.
        /// </summary>
        private string materialNo;
        /// <summary>
        /// 物料零件号
        /// </summary>
        [Description("零件号")]

        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 18)]
        public string MATERIALNO
        {
            get { return materialNo; }
            set { materialNo = value; }
        }
        /// <summary>
        /// The name shares the part number's 18-character limit.
        /// </summary>
        private string materialName;

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputType(inputType.text)]
        [Description("零件名称")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string MATERIALNAME
        {
            get { return materialName; }
            set { materialName = value; }
        }
        /// <summary>
        /// The LINENO property reads and writes this field, loneNo, so a search for the property
        /// name will not find its backing store.
        /// </summary>
        private string loneNo;
        /// <summary>
        ///  路线号
        /// </summary>
        [Description("路线")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [InputType(inputType.text)]
        public string LINENO
        {
            get { return loneNo; }
            set { loneNo = value; }
        }
        private string corpCode;
        /// <summary>
        /// 配送区域
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CORPCODE
        {
            get { return corpCode; }
            set { corpCode = value; }
        }
        /// <summary>
        /// Holds the count as text with a limit of 4 characters, so the largest count it can show
        /// is 9999.
        /// </summary>
        private string hUSum;
        /// <summary>
        /// 物料在库存中hu数
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [Description("库存HU数量")]
 
        public string HUSUM
        {
            get { return hUSum; }
            set { hUSum = value; }
        }
        /// <summary>
        /// A 3-character limit caps the per-package quantity at 999.
        /// </summary>
        private string singleSum;
        /// <summary>
        /// 物料包装计量
        /// </summary>
        [Description("单包装数量")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.text)]
        public string SINGLESUM
        {
            get { return singleSum; }
            set { singleSum = value; }
        }
        /// <summary>
        /// The 7-character limit fits the largest HU count (4 characters) times the largest
        /// single-package quantity (3 characters).
        /// </summary>
        private string stockSum;
        /// <summary>
        /// 物料在库总数
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [Description("库存总数")]

        public string STOCKSUM
        {
            // Worked case for the limit: 9999 HUs times 999 per package is 9,989,001, exactly
            // seven characters.
            get { return stockSum; }
            set { stockSum = value; }
        }
         
        /// <summary>
        /// Not frozen, unlike the seven columns before it, and given a wider 160 width.
        /// </summary>
        private string alertTime;
        /// <summary>
        /// 报警时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 160, DataAlign = DataAlign.left)]
        [Description("报警时间")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 19)]
        public string ALERTTIME
        {
            get { return alertTime; }
            set { alertTime = value; }
        }
        /// <summary>
        /// WERKSNO has no DGColumn attribute, so it appears as an input with a 4-character limit
        /// but gets no grid column settings.
        /// </summary>
        private string werksNO; 
        [InputType(inputType.text)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string WERKSNO
        {
            get { return werksNO; }
            set { werksNO = value; }
        }
  
        /// <summary>
        /// These ID and name pairs and FLAG carry no label, input or grid attributes, so they only
        /// carry data.
        /// </summary>
        public string MATERIALID { get; set; }
        public string BINID { get; set; }
        public string BINNAME { get; set; }
        public string LINEID { get; set; }
        public string LINENAME { get; set; }
        public string CORPID { get; set; }
        public string CORPNAME { get; set; }
        public string FLAG { get; set; }

        /// <summary>
        /// Also carries no attributes.
        /// </summary>
        public string QueryImport { get; set; }
  
    }
}
