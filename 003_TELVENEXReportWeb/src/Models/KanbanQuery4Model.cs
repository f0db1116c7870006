/*
 * Adds part number, plant, supplier and quantity fields to the base kanban query model, each a
 * string property over its own private field. Their attributes make each one a 100-wide grid
 * column and an optional text box limited to 20 characters; quantity is right-aligned and the
 * other three are left-aligned.
 */
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.DataBinding;
using TELVENEX.Report.Web.Models;
using System.Net.Mail;
using System.Web;
using System.ComponentModel.DataAnnotations;
using QMFrameWork.Data.Attributes;
using TELVENEX.Report.Entity;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 看板查询视图模型
    /// </summary>
    public class KanbanQuery4Model : KanbanQueryModel
    {
        private string mATERIALNO;

        private string dELIVERY_WERKS;

        private string lIFNR_MAKE;

        private string mATCOUNT;


        /// <summary>
        /// With required = false the part number may stay empty; MaxLength caps the text box at 20
        /// characters.
        /// </summary>
        [DGColumn(Width = 100, DataAlign = DataAlign.left)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        public string MATERIALNO
        {
            get { return mATERIALNO; }
            set { mATERIALNO = value; }
        }

        [Description("工厂")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)]
        public string DELIVERY_WERKS
        {
            get { return dELIVERY_WERKS; }
            set { dELIVERY_WERKS = value; }
        }

        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [Description("供应商")]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        public string LIFNR_MAKE
        {
            get { return lIFNR_MAKE; }
            set { lIFNR_MAKE = value; }
        }

        /// <summary>
        /// The quantity is held as a string, so nothing here checks that it is numeric; only its
        /// grid column is right-aligned, unlike the other three.
        /// </summary>
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [Description("数量")]
        [DGColumn(Width = 100, DataAlign = DataAlign.right)]
        public string MATCOUNT
        {
            get { return mATCOUNT; }
            set { mATCOUNT = value; }
        }
    }
}
