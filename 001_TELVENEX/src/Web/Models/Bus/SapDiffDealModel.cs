/*
 * Holds one record of a difference reported against R3, as the SAPMSG caption puts it, using plain
 * properties over private fields with pass-through accessors. The attributed properties carry
 * captions, input types, required flags and length limits. Those that also have DGColumn settings
 * set grid width, alignment and sorting, and the barcode and part-number columns are frozen.
 * Several properties carry no attributes: the material, warehouse and creator identifiers and
 * names, LASTOPERATESAPTIME and FirstInFlag. Times come in two forms: OPERATESAPTIME and
 * LASTOPERATESAPTIME are DateTime values, while LASTTIMESTR, STARTTIME and ENDTIME are strings.
 */
using System;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;


namespace TELVENEX.Web.Models.Bus
{
    public class SapDiffDealModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// Marked #PK#; its property is hidden in the grid, flagged as the primary key and limited
        /// to 36 characters.
        /// </summary>
        private string _OPERATESAPID;//#PK#	

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [InputType(inputType.Text)]

        [Description("主键")]
        public string OPERATESAPID
        {
            get { return _OPERATESAPID; }

            set { _OPERATESAPID = value; }

        }
        /// <summary>
        /// Barcode number, up to 20 characters, frozen in the grid at width 150 alongside
        /// MATERIALNO.
        /// </summary>
        private string _MATHU;

        [Description("条码号")]

        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left)]
        public string MATHU
        {
            get { return _MATHU; }

            set { _MATHU = value; }

        }
        private string _MATERIALNO;

        [InputType(inputType.Text)]
        [Description("零件号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Left)]

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]

        public string MATERIALNO
        {
            get { return _MATERIALNO; }

            set { _MATERIALNO = value; }

        }
        /// <summary>
        /// A DateTime left unassigned holds DateTime.MinValue, so this property is never null even
        /// when no time was recorded.
        /// </summary>
        private DateTime _OPERATESAPTIME;

        [Description("产生时间")]

        [InputType(inputType.Text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Right)]
        public DateTime OPERATESAPTIME
        {
            get { return _OPERATESAPTIME; }

            set { _OPERATESAPTIME = value; }

        }

        /// <summary>
        /// Choices for the difference-type combo box come from /Dict/GetFixedComboxSource with
        /// kind=OPERATETYPE, and that query value matches this property's name.
        /// </summary>
        private string _OPERATETYPE;

        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Left)]
        [Description("差异类型")]
        [InputType(inputType.ComboBox)]

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, JsonUtl = "/Dict/GetFixedComboxSource?kind=OPERATETYPE")]

        public string OPERATETYPE
        {
            get { return _OPERATETYPE; }

            set { _OPERATETYPE = value; }

        }
        /// <summary>
        /// R3 problem description, which is the widest grid column in this class at 260 and the
        /// longest input at 200 characters.
        /// </summary>
        private string _SAPMSG;

        [DGColumn(Sortable = true, Width = 260, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 200)]
        [InputType(inputType.Text)]
        [Description("R3问题描述")]

        public string SAPMSG
        {
            get { return _SAPMSG; }

            set { _SAPMSG = value; }

        }
        /// <summary>
        /// The last handling time is kept here as a string with grid settings. The DateTime
        /// LASTOPERATESAPTIME below carries no attributes, and nothing in this class keeps the two
        /// in step.
        /// </summary>
        private string _LASTTIMESTR;

        [Description("最后处理时间")]

        [InputType(inputType.Text)]

        [DGColumn(Sortable = true, Width = 120, DataAlign = DataAlign.Left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]

        public string LASTTIMESTR
        {
            get { return _LASTTIMESTR; }

            set { _LASTTIMESTR = value; }

        }
        private DateTime _LASTOPERATESAPTIME;

        public DateTime LASTOPERATESAPTIME
        {
            get { return _LASTOPERATESAPTIME; }

            set { _LASTOPERATESAPTIME = value; }

        }
        private string _OPERATESAPUSER;

        [Description("提交人")]

        [InputType(inputType.Text)]

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]

        public string OPERATESAPUSER
        {
            get { return _OPERATESAPUSER; }

            set { _OPERATESAPUSER = value; }

        }
        /// <summary>
        /// STARTTIME and ENDTIME are strings edited through Datetime inputs. They carry only input
        /// settings and no grid-column settings.
        /// </summary>
        private string _STARTTIME;

        [Description("开始时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width = 150)]

        [InputType(inputType.Datetime)]

        public string STARTTIME
        {
            get { return _STARTTIME; }

            set { _STARTTIME = value; }

        }
        private string _ENDTIME;

        [Description("截至时间")]

        [InputType(inputType.Datetime)]


        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, Width = 150)]

        public string ENDTIME
        {
            get { return _ENDTIME; }

            set { _ENDTIME = value; }

        }
        private string _MATERIALID;

        public string MATERIALID
        {
            get { return _MATERIALID; }

            set { _MATERIALID = value; }

        }
        private string _MATERIALNAME;

        public string MATERIALNAME
        {
            get { return _MATERIALNAME; }

            set { _MATERIALNAME = value; }

        }
        /// <summary>
        /// Warehouse code, limited to 7 characters; CORPID and CORPNAME that follow carry no
        /// attributes.
        /// </summary>
        private string _CORPCODE;

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 150)]
        [Description("仓库")]
        [InputType(inputType.Text)]

        public string CORPCODE
        {
            get { return _CORPCODE; }

            set { _CORPCODE = value; }

        }
        private string _CORPID;

        public string CORPID
        {
            get { return _CORPID; }

            set { _CORPID = value; }

        }
        private string _CORPNAME;

        public string CORPNAME
        {
            get { return _CORPNAME; }

            set { _CORPNAME = value; }

        }
        /// <summary>
        /// Unlike the creator field in TransportFormModel, this one carries no attributes.
        /// </summary>
        private string _CREATEUSER;//提交创建人

        public string CREATEUSER
        {
            get { return _CREATEUSER; }

            set { _CREATEUSER = value; }

        }
        /// <summary>
        /// Plain string flag with no attributes and no initial value, so it stays null until
        /// assigned.
        /// </summary>
        private string _FirstInFlag;

        public string FirstInFlag
        {
            get { return _FirstInFlag; }

            set { _FirstInFlag = value; }
        }
    }
}
