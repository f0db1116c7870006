/*
 * Extends KanbanQueryModel with four string fields for a kanban query: part number, plant, carrier
 * and quantity. Each property only reads and writes its private field. Its attributes give the
 * WebUI framework a caption, an optional text input of at most 20 characters, and a grid column
 * 100 wide.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;

namespace TELVENEX.Report.Web.Models
{
    public class KanbanQuery5Model : KanbanQueryModel
    {
        /// <summary>
        /// These fields back the properties. DELIVERY_WERKS is stored in workshop.
        /// </summary>
        private string materialno;
        private string workshop;
        private string carrier;
        private string matcount;
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(QMFrameWork.WebUI.inputType.InputString)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)] 
        public string MATERIALNO
        {
            get
            {
                return materialno;
            }
            set
            {
                materialno = value;
            }
        }

   
        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(QMFrameWork.WebUI.inputType.InputString)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)] 
        public string DELIVERY_WERKS
        {
            get
            {
                return workshop;
            }
            set
            {
                workshop = value;
            }
        }

        /// <summary>
        /// 承运商编码
        /// </summary>
        [Description("承运商")]
        [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(QMFrameWork.WebUI.inputType.InputString)]
        [DGColumn(Width = 100, DataAlign = DataAlign.left)] 
        public string CARRIER
        {
            get
            {
                return carrier;
            }
            set
            {
                carrier = value;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
         [Description("数量")]
         [HTMLInput(UpdateRead = true, required = false, MaxLength = 20)]
        [InputType(QMFrameWork.WebUI.inputType.InputString)]
        [DGColumn(Width = 100, DataAlign = DataAlign.center)] 
        public string MATCOUNT
        {
            // Quantity is a string like the other properties, so it is entered and shown as text.
            // It is the only column centered in the grid; the others align left.
            get
            {
                return matcount;
            }
            set
            {
                matcount = value;
            }
        }
    }
}
