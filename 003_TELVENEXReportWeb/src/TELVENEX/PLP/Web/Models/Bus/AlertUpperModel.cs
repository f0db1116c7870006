/*
 * Carries one row of the high-storage alert as a QDGModel subclass: most members are strings
 * passed straight through to private fields, and UPPERNUMBER is an int. Column and input settings
 * sit in attributes on the first twelve properties and on UPPERNUMBER, while WERKSNO has only
 * input attributes and the ID, name and flag properties have none. QueryImport and HidMATERIALNO
 * are declared with their fields inline at the end and also carry no attributes. Unlike
 * NotStockInModel there is no constructor, so nothing here sets InitPageSize.
 */
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// 高储报警
    /// </summary>
    public class AlertUpperModel : QDGModel
    {
        #region Model
        /// <summary>
        /// Every backing field is a string except uPPERNUMBER, so HUSUM and STOCKSUM must be parsed
        /// before they can be compared with the int UPPERNUMBER. Code that reaches this class must
        /// use the namespace TELVENEX.PLP.Web.Models.Bus, not the Alert folder path.
        /// </summary>
        private string mATLUID;
        private string mATERIALNO;
        private string mATERIALNAME;
        private string lINENO;
        private string cORPCODE;
        private string bINNO;
        private string aREACODE;
        private string sORTNAME;
        private string cARGOTYPE;
        private string hUSUM;
        private string sTOCKSUM;
        private string aLERTTIME;
        private string wERKSNO;
        private string mATERIALID;
        private string bINID;
        private string bINNAME;
        private string lINEID;
        private string lINENAME;
        private string cORPID;
        private string cORPNAME;
        private string fLAG;
        /// <summary>
        /// uPPERNUMBER is a value type, so an instance never assigned one reports 0 rather than
        /// null, and code reading it cannot tell an unset threshold from a threshold of zero.
        /// </summary>
        private int uPPERNUMBER;
       /// <summary>
        /// 高低储信息主键
        /// </summary>
        [DGColumn(PrimaryKey = true, Hidden = true)]
        [HTMLInput(MaxLength = 36, required = true, UpdateRead = false)]
        [Description("高低储信息主键")]
        [InputType(inputType.Text)]
        public string MATLUID
        {
            // MATLUID is the PrimaryKey column and, unlike the other DGColumn properties, sets no
            // Width, Sortable or DataAlign; its MaxLength of 36 is the largest in the class.
            set { mATLUID = value; }
            get { return mATLUID; }
        }
        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = true)]
        [Description("零件号")]
        [InputType(inputType.Text)]
        public string MATERIALNO
        {
            // MATERIALNO is the only property with UpdateRead = true; every other HTMLInput in
            // this class sets it false.
            set { mATERIALNO = value; }
            get { return mATERIALNO; }
        }
        /// <summary>
        /// 零件名称
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 18, required = true, UpdateRead = false)]
        [Description("零件名称")]
        [InputType(inputType.Text)]
        public string MATERIALNAME
        {
            set { mATERIALNAME = value; }
            get { return mATERIALNAME; }
        }
        /// <summary>
        /// 路线
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 3, required = true, UpdateRead = false)]
        [Description("路线")]
        [InputType(inputType.Text)]
        public string LINENO
        {
            set { lINENO = value; }
            get { return lINENO; }
        }
        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 4, required = true, UpdateRead = false)]
        [Description("仓库")]
        [InputType(inputType.Text)]
        public string CORPCODE
        {
            set { cORPCODE = value; }
            get { return cORPCODE; }
        }
        /// <summary>
        /// 区域/库位
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 10, required = true, UpdateRead = false)]
        [Description("区域/库位")]
        [InputType(inputType.Text)]
        public string BINNO
        {
            // BINNO through CARGOTYPE give no frozenColumns value, while HUSUM, STOCKSUM and
            // UPPERNUMBER set it true and ALERTTIME sets it false.
            set { bINNO = value; }
            get { return bINNO; }
        }
        /// <summary>
        /// 区域
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Left, Hidden = true)]
        [HTMLInput(MaxLength = 5, required = true, UpdateRead = false)]
        [Description("区域")]
        [InputType(inputType.Text)]
        public string AREACODE
        {
            // AREACODE is the only Hidden column apart from the primary key MATLUID.
            set { aREACODE = value; }
            get { return aREACODE; }
        }
        /// <summary>
        /// 零件类别
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 10, required = true, UpdateRead = false)]
        [Description("零件类别")]
        [InputType(inputType.Text)]
        public string SORTNAME
        {
            set { sORTNAME = value; }
            get { return sORTNAME; }
        }
        /// <summary>
        /// 存储方式
        /// </summary>
        [DGColumn(Width = 100, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 5, required = true, UpdateRead = false)]
        [Description("存储方式")]
        [InputType(inputType.Text)]
        public string CARGOTYPE
        {
            set { cARGOTYPE = value; }
            get { return cARGOTYPE; }
        }
        /// <summary>
        /// 库存HU数量
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 4, required = true, UpdateRead = false)]
        [Description("库存HU数量")]
        [InputType(inputType.Text)]
        public string HUSUM
        {
            // The setter stores null, blank or non-numeric text as given; neither MaxLength = 4
            // nor the numeric meaning is checked here.
            set { hUSUM = value; }
            get { return hUSUM; }
        }
        /// <summary>
        /// 库存总数
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 3, required = true, UpdateRead = false)]
        [Description("库存总数")]
        [InputType(inputType.Text)]
        public string STOCKSUM
        {
            set { sTOCKSUM = value; }
            get { return sTOCKSUM; }
        }
        /// <summary>
        /// 报警时间
        /// </summary>
        [DGColumn(Width = 160, frozenColumns = false, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 3, required = true, UpdateRead = false)]
        [Description("报警时间")]
        [InputType(inputType.Text)]
        public string ALERTTIME
        {
            // ALERTTIME is plain text and its HTMLInput names no DataType, whereas
            // NotStockInModel's ALERTHOUR carries DataType = QDataType.LongDate.
            set { aLERTTIME = value; }
            get { return aLERTTIME; }
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [HTMLInput(MaxLength = 4, required = true, UpdateRead = false)]
        [Description("工厂")]
        [InputType(inputType.Text)]
        public string WERKSNO
        {
            // WERKSNO keeps HTMLInput, Description and InputType but has no DGColumn, so it gets
            // no column settings of its own.
            set { wERKSNO = value; }
            get { return wERKSNO; }
        }
        /// <summary>
        /// 零件ID
        /// </summary>
        public string MATERIALID
        {
            // From MATERIALID through FLAG the properties have no attributes at all; they hold the
            // IDs and names that sit beside the codes declared above.
            set { mATERIALID = value; }
            get { return mATERIALID; }
        }
        /// <summary>
        /// 储位ID
        /// </summary>
        public string BINID
        {
            set { bINID = value; }
            get { return bINID; }
        }
        /// <summary>
        /// 储位名
        /// </summary>
        public string BINNAME
        {
            set { bINNAME = value; }
            get { return bINNAME; }
        }
        /// <summary>
        /// 路线ID
        /// </summary>
        public string LINEID
        {
            set { lINEID = value; }
            get { return lINEID; }
        }
        /// <summary>
        /// 路线名
        /// </summary>
        public string LINENAME
        {
            set { lINENAME = value; }
            get { return lINENAME; }
        }
        /// <summary>
        /// 仓库ID
        /// </summary>
        public string CORPID
        {
            set { cORPID = value; }
            get { return cORPID; }
        }
        /// <summary>
        /// 仓库名
        /// </summary>
        public string CORPNAME
        {
            set { cORPNAME = value; }
            get { return cORPNAME; }
        }
        /// <summary>
        /// 高低储标志
        /// </summary>
        public string FLAG
        {
            // FLAG is free text, and the class does not limit which values mark high or low
            // storage.
            set { fLAG = value; }
            get { return fLAG; }
        }
        /// <summary>
        /// 高储报警值
        /// </summary>
        [DGColumn(Width = 100, frozenColumns = true, Sortable = true, DataAlign = DataAlign.Left)]
        [HTMLInput(MaxLength = 8, required = true, UpdateRead = false)]
        [Description("高储报警值")]
        [InputType(inputType.Text)]
        public int UPPERNUMBER
        {
            // The int setter takes any value, negatives included; the MaxLength = 8 argument in
            // HTMLInput is not checked by the setter.
            set { uPPERNUMBER = value; }
            get { return uPPERNUMBER; }
        }
        /// <summary>
        /// queryImport and hidMATERIALNO are declared here beside their properties rather than with
        /// the other fields above.
        /// </summary>
        private string queryImport;
        /// <summary>
        /// 高储报表查询
        /// </summary>
        public string QueryImport
        {
            // QueryImport only stores and returns the string; no member of this class reads it.
            set { queryImport = value; }
            get { return queryImport; }
        }
        private string hidMATERIALNO;
        /// <summary>
        /// 导入重复数据零件号
        /// </summary>
        public string HidMATERIALNO
        {
            // HidMATERIALNO holds a single string, not a collection, and stores whatever it is
            // given.
            set { hidMATERIALNO = value; }
            get { return hidMATERIALNO; }
        }
        #endregion Model
    }
}
