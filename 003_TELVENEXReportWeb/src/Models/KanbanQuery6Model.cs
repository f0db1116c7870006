/*
 * Holds one kanban query result row, adding a user name, a delivery plant and a quantity to what
 * KanbanQueryModel already carries. Each property keeps its value in a private field, and its
 * attributes give the label, column width, alignment and input limits.
 */
using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models
{
    public class KanbanQuery6Model : KanbanQueryModel
    {
        private string _INUSER;
        [Description("用户名")]
        [DGColumn(Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [HTMLInput(MaxLength = 20, required = false, UpdateRead = true)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string INUSER
        {
            get { return this._INUSER; }
            set { this._INUSER = value; }
        }
        private string _DELIVERY_WERKS;
        [Description("工厂")]
        [DGColumn(Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [HTMLInput(MaxLength = 20, required = false, UpdateRead = true)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string DELIVERY_WERKS
        {
            get { return this._DELIVERY_WERKS; }
            set { this._DELIVERY_WERKS = value; }
        }
        /// <summary>
        /// The quantity is kept as text with no parsing or range check, so any string, including
        /// empty or null, is stored. Its column is right-aligned, unlike the two left-aligned
        /// fields above.
        /// </summary>
        private string _MATCOUNT;
        [Description("数量")]
        [DGColumn(Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.Right)]
        [HTMLInput(MaxLength = 20, required = false, UpdateRead = true)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string MATCOUNT
        {
            get { return this._MATCOUNT; }
            set { this._MATCOUNT = value; }
        }
    }
}
