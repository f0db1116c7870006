/*
 * Holds one transport-form record as string and DateTime properties, each backed by a private
 * field whose accessors store and return the value unchanged. Each property carries framework
 * attributes that give a caption, an input type, a required flag and a maximum length. Most
 * properties also carry grid-column settings: width, alignment, sorting and whether the column is
 * frozen. The place and barcode properties have input settings but no grid-column settings, and
 * InfoList carries no attributes at all.
 */
using System;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;


namespace TELVENEX.PLP.Web.Models.Bus
{
    public class TransportFormModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// Marked #PK#; its property is the one flagged PrimaryKey and Hidden in the grid settings,
        /// with a 36-character limit.
        /// </summary>
        private string _TRANSPORTFORMID;//#PK# 

        [Description("主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.Text)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        public string TRANSPORTFORMID
        {
            get { return _TRANSPORTFORMID; }

            set { _TRANSPORTFORMID = value; }

        }
        private string _TRANSPORTFORMNO;

        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]

        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [Description("运单号")]
        public string TRANSPORTFORMNO
        {
            get { return _TRANSPORTFORMNO; }

            set { _TRANSPORTFORMNO = value; }

        }
        /// <summary>
        /// PLACEDISNO and PLACEDISID share the same caption. This one is required, is limited to 6
        /// characters and draws its combo-box choices from /Dict/GetReqPlaceComBoxDataSource.
        /// PLACEDISID is optional and names no source URL.
        /// </summary>
        private string _PLACEDISNO;

        [Description("要货地")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 6, JsonUtl = "/Dict/GetReqPlaceComBoxDataSource")]
        [InputType(inputType.ComboBox)]

        public string PLACEDISNO
        {
            get { return _PLACEDISNO; }

            set { _PLACEDISNO = value; }

        }
        /// <summary>
        /// Status text limited to 3 characters, set as a frozen, sortable grid column.
        /// </summary>
        private string _ISOK;

        [Description("状态")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]

        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]

        [InputType(inputType.Text)]

        public string ISOK
        {
            get { return _ISOK; }

            set { _ISOK = value; }

        }
        private string _CREATEUSER;//运单创建人

        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [Description("创建人")]
        public string CREATEUSER
        {
            get { return _CREATEUSER; }

            set { _CREATEUSER = value; }

        }
        /// <summary>
        /// A DateTime field that is never assigned holds DateTime.MinValue rather than null, so a
        /// record without a recorded creation time still carries a value here.
        /// </summary>
        private DateTime _CREATEDATE;//运单创建时间

        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.Right)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [Description("创建时间")]
        [InputType(inputType.Text)]

        public DateTime CREATEDATE
        {
            get { return _CREATEDATE; }

            set { _CREATEDATE = value; }

        }
        private string _UPDATEUSER;//运单更新人

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.Text)]

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [Description("更新人")]
        public string UPDATEUSER
        {
            get { return _UPDATEUSER; }

            set { _UPDATEUSER = value; }

        }
        private DateTime _UPDATEDATE;//运单更新时间

        [DGColumn(frozenColumns = false, Sortable = true, Width = 120, DataAlign = DataAlign.Right)]
        [Description("更新时间")]
        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]

        public DateTime UPDATEDATE
        {
            get { return _UPDATEDATE; }

            set { _UPDATEDATE = value; }
        }
        /// <summary>
        /// Barcode number, required and up to 20 characters, with no grid-column settings.
        /// </summary>
        private string _FROMNUMBER;

        [InputType(inputType.Text)]
        [Description("条码号")]

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]

        public string FROMNUMBER
        {
            get { return _FROMNUMBER; }

            set { _FROMNUMBER = value; }

        }
        private string _PLACEDISID;


        [Description("要货地")]

        [InputType(inputType.ComboBox)]


        [HTMLInput(UpdateRead = false, required = false, Width = 155)]

        public string PLACEDISID
        {
            get { return _PLACEDISID; }

            set { _PLACEDISID = value; }

        }
        /// <summary>
        /// Unlike every other input in this class, this one sets UpdateRead to true; it also fixes
        /// the input width at 150.
        /// </summary>
        private string _DESCRIBE_SITE;


        [Description("11")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 20, Width = 150)]

        [InputType(inputType.Text)]
        public string DESCRIBE_SITE
        {
            get { return _DESCRIBE_SITE; }

            set { _DESCRIBE_SITE = value; }

        }

        /// <summary>
        /// Carries no attributes, so none of the caption, input or grid settings used above apply
        /// to this property.
        /// </summary>
        private string InfoList_;

        public string InfoList
        {
            get { return InfoList_; }

            set { InfoList_ = value; }
        }
    }
}
