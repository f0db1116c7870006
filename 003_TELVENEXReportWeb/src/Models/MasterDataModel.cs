/*
 * Describes one master-data row for a part: its ID and number, four status values, four styled
 * copies of those statuses and a name. Every property is a string that stores and returns its
 * private field with no checks or conversion, so nothing here ties one value to another. The
 * attributes on each property set its label, column width, alignment, visibility, maximum length
 * and whether it is required.
 */
using System.Web;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
namespace TELVENEX.Report.Web.Models
{
    public class MasterDataModel : QDGModel
    {

        /// <summary>
        /// MATERIALID is the only property marked as primary key. It is hidden, required and
        /// limited to 36 characters, the same limit as every other attributed property in this
        /// class.
        /// </summary>
        private string _MATERIALID;
        [Description("零件ID")]
        [DGColumn(Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Middle, 
            PrimaryKey = true)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string MATERIALID
        {
            get { return this._MATERIALID; }
            set { this._MATERIALID = value; }
        }
        /// <summary>
        /// MATERIALNO is the only frozen column and, at width 200, the widest one, while the rest
        /// use 100.
        /// </summary>
        private string _MATERIALNO;
        [Description("零件号")]
        [DGColumn(Width = 200, frozenColumns = true, DataAlign = QMFrameWork.WebUI.DataAlign.Left)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string MATERIALNO
        {
            get { return this._MATERIALNO; }
            set { this._MATERIALNO = value; }
        }
        /// <summary>
        /// WORKSTATION, SOURCELIST, QUTA and STATUS are all marked hidden. Each shares its label
        /// with one of the four Style properties below, which are not marked hidden.
        /// </summary>
        private string _WORKSTATION;
        [Description("器具状态")]
        [DGColumn(Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string WORKSTATION
        {
            get { return this._WORKSTATION; }
            set { this._WORKSTATION = value; }
        }
        private string _SOURCELIST;
        [Description("框架协议状态")]
        [DGColumn(Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string SOURCELIST
        {
            get { return this._SOURCELIST; }
            set { this._SOURCELIST = value; }
        }
        private string _QUTA;
        [Description("配额状态")]
        [DGColumn(Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string QUTA
        {
            get { return this._QUTA; }
            set { this._QUTA = value; }
        }
        private string _STATUS;
        [Description("可要货状态")]
        [DGColumn(Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string STATUS
        {
            get { return this._STATUS; }
            set { this._STATUS = value; }
        }
        /// <summary>
        /// Each of the four Style properties names a styler function equal to its own property
        /// name. Its value is set apart from the hidden status it shares a label with, so a caller
        /// has to fill both for them to agree.
        /// </summary>
        private string _WorkStationStyle;
        [Description("器具状态")]
        [DGColumn(Width = 100, StylerFunction = "WorkStationStyle", DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string WorkStationStyle
        {
            get { return this._WorkStationStyle; }
            set { this._WorkStationStyle = value; }
        }
        private string _SourceListStyle;
        [Description("框架协议状态")]
        [DGColumn(Width = 100, StylerFunction = "SourceListStyle", DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string SourceListStyle
        {
            get { return this._SourceListStyle; }
            set { this._SourceListStyle = value; }
        }
        private string _QutaStyle;
        [Description("配额状态")]
        [DGColumn(Width = 100, StylerFunction = "QutaStyle", DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string QutaStyle
        {
            get { return this._QutaStyle; }
            set { this._QutaStyle = value; }
        }
        private string _StatusStyle;
        [Description("可要货状态")]
        [DGColumn(Width = 100,StylerFunction="StatusStyle",  DataAlign = QMFrameWork.WebUI.DataAlign.Middle)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [InputType(QMFrameWork.WebUI.inputType.string_input)]
        public string StatusStyle
        {
            get { return this._StatusStyle; }
            set { this._StatusStyle = value; }
        }
        /// <summary>
        /// MATERIALNAME is the only property with no attributes, so it carries none of the label,
        /// column or input settings the others have.
        /// </summary>
        private string _MATERIALNAME;
        public string MATERIALNAME
        {
            get { return this._MATERIALNAME; }
            set { this._MATERIALNAME = value; }
        }

    }
}
