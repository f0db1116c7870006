/*
 * Holds one inbound-order waybill row for a printing report page, as plain properties over private
 * backing fields with no logic of its own. Attributes from QMFrameWork.WebUI on each property
 * describe its presentation: DGColumn sets the grid column, HTMLInput and InputType set the edit
 * control, its length limit and required flag, and Description supplies the Chinese label. Several
 * entities come as ID, NO and NAME triples, and most JsonUtl dictionary endpoints that fill
 * comboboxes sit on the NO member. Properties without attributes are plain data carriers.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Web;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models.Print
{
    /// <summary>
    /// Derives from QDGModel, so whatever the framework reads from attributes on QDGModel types
    /// applies here; this class adds only properties and overrides nothing.
    /// </summary>
    public class InOrderWayBillModel : QDGModel
    {
        #region 字段名称

        /// <summary>
        /// Backing fields keep their type defaults until set: strings stay null, the two int counts
        /// stay 0, and the DateTime fields stay DateTime.MinValue rather than empty.
        /// </summary>
        private string inOrderWayBillID;

        private string waybillNo;

        private string sendsplrNo;

        private string requestNo;

        private string requestTel;

        private DateTime predictDate;

        private DateTime createDate;

        private string printDate1;

        private string printDate;

        private string corpID;

        private string corpCode;

        private string corpName;

        private string sendPlaceId;

        private string sendPlaceNo;

        private string sendPlaceName;

        private string materialID;

        private string materialNo;

        private string materialName;

        private string utensilId;

        private string utensilNo;

        private string utensilName;

        private int content;

        private int matContent;

        private string begChassisNo;

        private string endChassisNo;

        private string begNo;

        private string endNo;

        private string printStatus;

        private string remark;

        private string createUser;

        private DateTime createTime;

        private string updateUser;

        private DateTime updateTime;

        private string statusDel;

        private string matNoList;

        #endregion 字段名称

        #region 字段属性

        /// <summary>
        /// Flagged as the hidden primary key, so it identifies the row without a visible column;
        /// its MaxLength of 36 is the same limit used by the other ID and user fields here.
        /// </summary>
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("主键")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string INORDERWAYBILLID
        {
            get { return inOrderWayBillID; }
            set { inOrderWayBillID = value; }
        }

        /// <summary>
        /// Has frozenColumns = true, as CREATEDATE does; every other DGColumn here sets it false or
        /// leaves it out.
        /// </summary>
        [InputType(inputType.text)]
        [Description("运单号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 130, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string WAYBILLNO
        {
            get { return waybillNo; }
            set { waybillNo = value; }
        }

        /// <summary>
        /// Single-choice combobox (multiple = false) whose options come from
        /// /Dict/GetSendSplrListComboxSource; Width 155 sizes the form input and is separate from
        /// the grid Width of 80.
        /// </summary>
        [DGColumn(Sortable = true, Width = 80, DataAlign = DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, JsonUtl = "/Dict/GetSendSplrListComboxSource", multiple = false, Width = 155)]
        [Description("承运商代码")]
        [InputType(inputType.combobox)]
        public string SENDSPLRNO
        {
            get { return sendsplrNo; }
            set { sendsplrNo = value; }
        }

        /// <summary>
        /// Has no attributes, like CORPNAME, SENDPLACENAME, MATERIALNAME, UTENSILNAME, PRINTDATE
        /// and MatNoList, so it carries data without grid or form settings.
        /// </summary>
        public string REQUESTNO
        {
            get { return requestNo; }
            set { requestNo = value; }
        }

        [Description("联系方式")]
        public string REQUESTTEL
        {
            get { return requestTel; }
            set { requestTel = value; }
        }

        /// <summary>
        /// Edited through a date input, unlike the datetime inputs of CREATEDATE, CREATETIME and
        /// UPDATETIME, yet its grid column uses the same yyyy-MM-dd HH:mm:ss format.
        /// </summary>
        [Description("预计到达时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [InputType(inputType.date)]
        public DateTime PREDICTDATE
        {
            get { return predictDate; }
            set { predictDate = value; }
        }

        [Description("运单生成时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputType(inputType.datetime)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime CREATEDATE
        {
            get { return createDate; }
            set { createDate = value; }
        }

        /// <summary>
        /// Stored as a string rather than a DateTime even though its column declares a date
        /// FormatDate; PRINTDATE below is a separate string with no attributes.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("运单打印时间")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public string PRINTDATE1
        {
            get { return printDate1; }
            set { printDate1 = value; }
        }

        public string PRINTDATE
        {
            get { return printDate; }
            set { printDate = value; }
        }

        /// <summary>
        /// CORPID and CORPCODE both load options from /Dict/GetCorpComBoxDataSource, and neither
        /// carries a DGColumn.
        /// </summary>
        [InputType(inputType.combobox)]
        [Description("目的仓库代码")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string CORPID
        {
            get { return corpID; }
            set { corpID = value; }
        }

        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.combobox)]
        [Description("仓库")]
        public string CORPCODE
        {
            get { return corpCode; }
            set { corpCode = value; }
        }

        public string CORPNAME
        {
            get { return corpName; }
            set { corpName = value; }
        }

        /// <summary>
        /// A combobox with no JsonUtl, unlike SENDPLACENO, which loads from
        /// /Dict/GetSendPlaceComBoxDataSource; MATERIALID and MATERIALNO follow the same split.
        /// </summary>
        [InputType(inputType.combobox)]
        [Description("发货地代码")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36)]
        public string SENDPLACEID
        {
            get { return sendPlaceId; }
            set { sendPlaceId = value; }
        }

        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetSendPlaceComBoxDataSource")]
        [Description("发货地")]
        [InputType(inputType.combobox)]
        public string SENDPLACENO
        {
            get { return sendPlaceNo; }
            set { sendPlaceNo = value; }
        }

        public string SENDPLACENAME
        {
            get { return sendPlaceName; }
            set { sendPlaceName = value; }
        }

        [Description("零件名称")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36)]
        [InputType(inputType.combobox)]
        public string MATERIALID
        {
            get { return materialID; }
            set { materialID = value; }
        }

        [InputType(inputType.combobox)]
        [Description("零件")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetMaterialComBoxDataSource")]
        public string MATERIALNO
        {
            get { return materialNo; }
            set { materialNo = value; }
        }

        public string MATERIALNAME
        {
            get { return materialName; }
            set { materialName = value; }
        }

        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36)]
        [InputType(inputType.text)]
        [Description("器具编号")]
        public string UTENSILID
        {
            get { return utensilId; }
            set { utensilId = value; }
        }

        /// <summary>
        /// Carries a JsonUtl endpoint but is declared inputType.text, while the other properties
        /// with JsonUtl are declared as comboboxes.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetUtenSilComBoxDataSource")]
        [InputType(inputType.text)]
        [Description("器具")]
        public string UTENSILNO
        {
            get { return utensilNo; }
            set { utensilNo = value; }
        }

        public string UTENSILNAME
        {
            get { return utensilName; }
            set { utensilName = value; }
        }

        /// <summary>
        /// CONTENT and MATCONTENT are ints limited to four characters in the form, so the largest
        /// count that fits is 9999.
        /// </summary>
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        [Description("器具数量")]
        public int CONTENT
        {
            get { return content; }
            set { content = value; }
        }

        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4)]
        [Description("零件数量")]
        [InputType(inputType.text)]
        public int MATCONTENT
        {
            get { return matContent; }
            set { matContent = value; }
        }

        /// <summary>
        /// The chassis and serial range ends are strings limited to 8 characters, so a value such
        /// as 00012345 keeps its leading zeros, which an int would drop.
        /// </summary>
        [InputType(inputType.text)]
        [Description("起始底盘号")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        public string BEGCHASSISNO
        {
            get { return begChassisNo; }
            set { begChassisNo = value; }
        }

        [Description("截至底盘号")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        [InputType(inputType.text)]
        public string ENDCHASSISNO
        {
            get { return endChassisNo; }
            set { endChassisNo = value; }
        }

        [InputType(inputType.text)]
        [Description("起始流水号")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        public string BEGNO
        {
            get { return begNo; }
            set { begNo = value; }
        }

        [HTMLInput(UpdateRead = false, required = false, MaxLength = 8)]
        [Description("截至流水号")]
        [InputType(inputType.text)]
        public string ENDNO
        {
            get { return endNo; }
            set { endNo = value; }
        }

        /// <summary>
        /// Combobox whose options come from /PrintInOrderWayBill/IsPrint instead of a /Dict
        /// endpoint; its MaxLength of 300 is far longer than the other limits here.
        /// </summary>
        [Description("打印状态")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 300, JsonUtl = "/PrintInOrderWayBill/IsPrint")]
        [InputType(inputType.combobox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        public string PRINTSTATUS
        {
            get { return printStatus; }
            set { printStatus = value; }
        }

        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 50)]
        [Description("备注")]
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// The audit fields CREATEUSER, CREATETIME, UPDATEUSER and UPDATETIME are all marked
        /// required and each has a sortable grid column.
        /// </summary>
        [InputType(inputType.text)]
        [Description("创建人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSER
        {
            get { return createUser; }
            set { createUser = value; }
        }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [Description("创建时间")]
        [InputType(inputType.datetime)]
        public DateTime CREATETIME
        {
            get { return createTime; }
            set { createTime = value; }
        }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right)]
        [Description("更新人")]
        [InputType(inputType.text)]
        public string UPDATEUSER
        {
            get { return updateUser; }
            set { updateUser = value; }
        }

        [Description("更新时间")]
        [InputType(inputType.datetime)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime UPDATETIME
        {
            get { return updateTime; }
            set { updateTime = value; }
        }

        /// <summary>
        /// Per its label, "0" means not deleted and "1" deleted; being a one-character string, it
        /// is compared as text, not as a number.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.text)]
        [Description("删除状态0未删除 1删除")]
        public string STATUSDEL
        {
            get { return statusDel; }
            set { statusDel = value; }
        }

        /// <summary>
        /// Uses mixed-case naming unlike the upper-case properties above and has no attributes, so
        /// it travels with the row without any grid or form settings.
        /// </summary>
        public string MatNoList
        {
            get { return matNoList; }
            set { matNoList = value; }
        }

        #endregion 字段属性
    }
}
