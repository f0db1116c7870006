/*
 * Holds eleven integer counters for a progress-tracking view: a barcode count plus two parallel
 * groups of five, one for domestic deliveries and one for CKD deliveries. Each group covers a
 * total and the confirmed, import, export and delete counts. Every property is a plain get/set
 * over a private field with no validation or derived value, so any sums or checks between counters
 * are left to whoever fills the object. The attributes on each property only supply a display
 * label and text-input settings to the QMFrameWork web UI.
 */
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.ComponentModel.DataAnnotations;


namespace TELVENEX.Report.Web.Common
{
    public class KanbanQueryResult
    { 
        /// <summary>
        /// Sets each of the eleven counters to zero explicitly, which is also the int default, so a
        /// new result reports zero for every count until a caller assigns real values.
        /// </summary>
        public KanbanQueryResult()
        { 
            CKDConfirm = 0;
            CKDCount = 0;
            CKDDelete = 0;
            CKDExport = 0;
            CKDImport = 0;
            CountryConfirm = 0;
            CountryCount = 0;
            CountryDelete = 0;
            CountryExport = 0;
            CountryImport = 0;
            RequestHUCount = 0; 
        }

        /// <summary>
        /// RequestHUCount and CountryCount are the only two properties marked UpdateRead = false
        /// with no required flag; the other nine set both UpdateRead = true and required = true.
        /// </summary>
        private int requestHUCount;
        /// <summary>
        /// Service具体性能页面条码数
        /// </summary>
        [DescriptionAttribute("条码数")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, MaxLength = 20)]
        public int RequestHUCount
        {
            get { return requestHUCount; }
            set { requestHUCount = value;}
        }

        /// <summary>
        /// The domestic group runs from here to CountryDelete, and each of its five counters has a
        /// CKD counterpart further down in the same order.
        /// </summary>
        private int countryCount;
        /// <summary>
        /// SERVICE进度跟踪页签本国送货的数量
        /// </summary>
        [DescriptionAttribute("国产化")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, MaxLength = 20)]
        public int CountryCount
        {
            get { return countryCount; }
            set { countryCount = value; }
        }
        /// <summary>
        /// The label on CountryConfirm is identical to the one on CKDConfirm, and the same holds
        /// for the import, export and delete pairs, so the label alone does not show which delivery
        /// group a value belongs to.
        /// </summary>
        private int countryConfirm;
        /// <summary>
        /// SERVICE进度跟踪页签本国送货确认的数量
        /// </summary>
        [DescriptionAttribute("确认")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CountryConfirm
        {
            get { return countryConfirm; }
            set { countryConfirm = value; }
        }
        private int countryImport;
        /// <summary>
        /// SERVICE进度跟踪页签本国送货入库的数量
        /// </summary>
        [DescriptionAttribute("入库")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CountryImport
        {
            get { return countryImport; }
            set { countryImport = value; }
        }
        private int countryExport;
        /// <summary>
        /// SERVICE进度跟踪页签本国送货出库的数量
        /// </summary>
        [DescriptionAttribute("出库")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CountryExport
        {
            get { return countryExport; }
            set { countryExport = value; }
        }
        private int countryDelete;
        /// <summary>
        /// SERVICE进度跟踪页签本国送货删除的数量
        /// </summary>
        [DescriptionAttribute("删除")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CountryDelete
        {
            get { return countryDelete; }
            set { countryDelete = value; }
        }

        /// <summary>
        /// MaxLength = 20 is more than an int can ever need: the widest int value, -2147483648, is
        /// 11 characters long.
        /// </summary>
        private int cKDCount;
        /// <summary>
        /// SERVICE进度跟踪页签CKD送货数量
        /// </summary>
        [DescriptionAttribute("CKD")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CKDCount
        {
            get { return cKDCount; }
            set { cKDCount = value; }
        }
        private int cKDConfirm;
        /// <summary>
        /// SERVICE进度跟踪页签CKD送货确认数量
        /// </summary>
        [DescriptionAttribute("确认")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CKDConfirm
        {
            get { return cKDConfirm; }
            set { cKDConfirm = value; }
        }
        private int cKDImport;
        /// <summary>
        /// SERVICE进度跟踪页签CKD送货入库数量
        /// </summary>
        [DescriptionAttribute("入库")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CKDImport
        {
            get { return cKDImport; }
            set { cKDImport = value; }
        }
        private int cKDExport;
        /// <summary>
        /// SERVICE进度跟踪页签CKD送货出库数量
        /// </summary>
        [DescriptionAttribute("出库")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CKDExport
        {
            get { return cKDExport; }
            set { cKDExport = value; }
        }
        private int cKDDelete;
        /// <summary>
        /// SERVICE进度跟踪页签CKD送货删除数量
        /// </summary>
        [DescriptionAttribute("删除")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20)]
        public int CKDDelete
        {
            get { return cKDDelete; }
            set { cKDDelete = value; }
        }
 
    }
}
