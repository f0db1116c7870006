/*
 * View model for one send-place record, a plain property bag with no logic. Its attributes tell
 * the framework how each field appears as a grid column (DGColumn), as a form input (HTMLInput,
 * InputTypeAttribute) and under which label (Description); the grid and form read these attributes
 * instead of having their own column setup.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    public class HMatSendPlaceModel : System.Web.Mvc.Html.QDGModel
    {
        private string sendPLACEID;
        private string sendPLACENO;
        private string sendPLACENAME;
        private string rEMARK;
        private string fLGDEL;
        private string cREATEUSER;
        /// <summary>
        /// The date fields are non-nullable DateTime, so they hold DateTime.MinValue until they are
        /// assigned.
        /// </summary>
        private System.DateTime cREATEDATE;
        private string uPDATEUSER;
        private System.DateTime uPDATEDATE;

        /// <summary>
        /// The ID is the grid's primary key but is hidden there; the input requires it and allows
        /// at most 36 characters.
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("")]
        [InputTypeAttribute(inputType.Text)]
        [HTMLInput(UpdateRead=false,required=true,MaxLength=36)]
        public string SENDPLACEID
        {
            get { return this.sendPLACEID; }
            set { this.sendPLACEID = value; }
        }
        /// <summary>
        /// Frozen so it stays visible while the grid scrolls sideways; at most 3 characters with
        /// custom type "NOCHS", and UpdateRead is true here while the other fields set it false.
        /// </summary>
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [Description("发货地")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 3, CustomType = "NOCHS")]
        public string SENDPLACENO
        {
            get { return this.sendPLACENO; }
            set { this.sendPLACENO = value; }
        }
        [Description("发货地名称")]
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 200, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string SENDPLACENAME
        {
            get { return this.sendPLACENAME; }
            set { this.sendPLACENAME = value; }
        }
        /// <summary>
        /// The remark is a 150 by 50 text area of up to 250 characters and is the only field not
        /// required; its grid column has DisplayLength 7.
        /// </summary>
        [HTMLInput(UpdateRead=false,required=false,MaxLength=250,
            Width=150,Height=50)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 200, DataAlign = DataAlign.Left, DisplayLength = 7)]
        [Description("备注")]
        [InputTypeAttribute(inputType.TextArea)]
        public string REMARK
        {
            get { return this.rEMARK; }
            set { this.rEMARK = value; }
        }
        /// <summary>
        /// The delete flag is the only property without a DGColumn attribute, and its input takes a
        /// single character.
        /// </summary>
        [HTMLInput(UpdateRead=false,required=true,MaxLength=1)]
        [InputTypeAttribute(inputType.Text)]
        [Description("删除标识")]
        public string FLGDEL
        {
            get { return this.fLGDEL; }
            set { this.fLGDEL = value; }
        }
        [HTMLInput(UpdateRead=false,required=true,MaxLength=36)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [InputTypeAttribute(inputType.Text)]
        [Description("创建人")]
        public string CREATEUSER
        {
            get { return this.cREATEUSER; }
            set { this.cREATEUSER = value; }
        }
        /// <summary>
        /// The grid format uses "HH", a 24-hour clock, so 14:05 shows as
        /// 14:05.
        /// </summary>
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建时间")]
        [HTMLInput(UpdateRead=false,required=true,MaxLength=7)]
        public System.DateTime CREATEDATE
        {
            get { return this.cREATEDATE; }
            set { this.cREATEDATE = value; }
        }
        [HTMLInput(UpdateRead=false,required=true,MaxLength=36)]
        [InputTypeAttribute(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [Description("更新人")]
        public string UPDATEUSER
        {
            get { return this.uPDATEUSER; }
            set { this.uPDATEUSER = value; }
        }
        /// <summary>
        /// Same date format as the creation time, so afternoon update times also show in 24-hour
        /// form.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.Right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("更新时间")]
        [HTMLInput(UpdateRead=false,required=true,MaxLength=7)]
        [InputTypeAttribute(inputType.Text)]
        public System.DateTime UPDATEDATE
        {
            get { return this.uPDATEDATE; }
            set { this.uPDATEDATE = value; }
        }
    }
}
