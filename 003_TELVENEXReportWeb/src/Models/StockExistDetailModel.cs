/*
 * Describes the barcode location query grid and its filter inputs. Five columns are visible:
 * barcode (frozen, 150 wide), status, quantity, batch and a timestamp. Part, warehouse, plant,
 * route and bin each appear as a hidden code/ID pair of dropdown properties. Every property that
 * carries an input attribute is marked required, and each is a string over a private field. The
 * private fields are interleaved with the properties, often declared just before a property they
 * do not back, so the getter is the only reliable guide to which field belongs to which property.
 */
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.DataBinding;
using TELVENEX.Report.Web.Models;
using System.Net.Mail;
using System.Web;
using System.ComponentModel.DataAnnotations;
using QMFrameWork.Data.Attributes;


namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 条码位置查询视图模型
    /// </summary>
    public class StockExistDetailModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// These fields back the visible columns and MATERIALNO, MATERIALID and BINNO; bINNO is
        /// read only by BINNO much further down.
        /// </summary>
        private string mATCOUNT;

        private string bATCH;

        private string iNDATETIME;

        private string mATERIALNO;

        private string mATERIALID;

        private string bINNO;
        private string mATHU;

        /// <summary>
        /// frozenColumns = true is set on this property only; input is capped at 18 characters.
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [Description("条码号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        public string MATHU
        {
            get { return mATHU; }
            set { mATHU = value; }
        }

        private string sTATUS;

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("状态")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string STATUS
        {
            get { return sTATUS; }
            set { sTATUS = value; }
        }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [Description("数量")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        public string MATCOUNT
        {
            get { return mATCOUNT; }
            set { mATCOUNT = value; }
        }

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("批次")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        public string BATCH
        {
            get { return bATCH; }
            set { bATCH = value; }
        }

        /// <summary>
        /// CREATEDATE reads and writes iNDATETIME and there is no cREATEDATE field, so renaming
        /// either side must keep this pairing intact.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        [Description("动态时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.文本框)]
        public string CREATEDATE
        {
            get { return iNDATETIME; }
            set { iNDATETIME = value; }
        }
       
        /// <summary>
        /// MATERIALNO accepts 18 characters while its paired MATERIALID below accepts only 4,
        /// although both share the same description.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = true)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        public string MATERIALNO
        {
            get { return mATERIALNO; }
            set { mATERIALNO = value; }
        }

        /// <summary>
        /// cORPCODE backs CORPCODE, not MATERIALID, which is the property that follows it.
        /// </summary>
        private string cORPCODE;

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [Description("零件号")]
        public string MATERIALID
        {
            get { return mATERIALID; }
            set { mATERIALID = value; }
        }

        /// <summary>
        /// cORPID backs CORPID; the same offset repeats for wERKSNO, wERKSID, lINENO, lINEID and
        /// bINID, each declared one property ahead of the property that uses it.
        /// </summary>
        private string cORPID;

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [Description("仓库")]
        public string CORPCODE
        {
            get { return cORPCODE; }
            set { cORPCODE = value; }
        }

        private string wERKSNO;

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        public string CORPID
        {
            get { return cORPID; }
            set { cORPID = value; }
        }

        private string wERKSID;

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("工厂")]
        public string WERKSNO
        {
            get { return wERKSNO; }
            set { wERKSNO = value; }
        }

        private string lINENO;

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [Description("工厂")]
        public string WERKSID
        {
            get { return wERKSID; }
            set { wERKSID = value; }
        }

        private string lINEID;

        /// <summary>
        /// Route number and ID are capped at 3 characters, the only fields in this model with that
        /// limit.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [Description("路线")]
        public string LINENO
        {
            get { return lINENO; }
            set { lINENO = value; }
        }

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [Description("路线")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        public string LINEID
        {
            get { return lINEID; }
            set { lINEID = value; }
        }

        private string bINID;

        /// <summary>
        /// iNDATE and eNDDATE back the lowercase indate and enddate properties, which carry no
        /// display or input attributes.
        /// </summary>
        private string iNDATE;
        private string eNDDATE;
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [Description("库位")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        public string BINNO
        {
            get { return bINNO; }
            set { bINNO = value; }
        }

        [Description("库位")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string BINID
        {
            get { return bINID; }
            set { bINID = value; }
        }

        public string indate
        {
            get { return iNDATE; }
            set { iNDATE = value; }
        }

        public string enddate
        {
            get { return eNDDATE; }
            set { eNDDATE = value; }
        }

        /// <summary>
        /// These auto-properties have no attributes, unlike the grid and input properties above;
        /// CREATEDATEBEGIN and CREATEDATEEND are separate from CREATEDATE and from indate and
        /// enddate, so setting one pair leaves the others unchanged.
        /// </summary>
        public string CREATEDATEBEGIN { get; set; }

        public string CREATEDATEEND { get; set; }

        public string DYNAMICSTATUS { get; set; }

        /// <summary>
        /// SortType属性
        /// </summary> 
        [Description("零件类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1,JsonUtl="/Dict/GetFixedComboxSource?kind=SORTTYPE")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.下拉框)]
        public string SORTTYPE { get; set; }
    }
}
