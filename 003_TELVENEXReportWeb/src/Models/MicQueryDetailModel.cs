/*
 * Holds one row of a material-tracking detail grid as plain string properties. Each property is a
 * get/set pair over a private field with no checks, so null or malformed text passes straight
 * through. Attributes on the displayed members declare the label, input type, column width, sort
 * and hide flags, and input maximum length for the QMFrameWork grid and form helpers. Members
 * without attributes carry filter values and keys. Several property names match those of
 * MicQueryModel, such as MATHU, STOCKINFOID and the WERKS, CORP, LINE and BIN ids.
 */
using System;
using System.Web;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 物料跟踪详细
    /// </summary>
    public class MicQueryDetailModel : QDGModel
    {
        /// <summary>
        /// MATHU is the only column in this model declared with frozenColumns = true, and its input
        /// allows up to 18 characters.
        /// </summary>
        private string mathu;
        /// <summary>
        /// 条码号
        /// </summary>
        [Description("条码号"), HTMLInput(required = true, MaxLength = 18, UpdateRead = false), InputType(inputType.text), DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false, frozenColumns = true)]
        public String MATHU
        {
            get { return mathu; }
            set { mathu = value; }
        }
        private string materialno;
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号"), InputType(inputType.hidden), DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 18, UpdateRead = false)]
        public String MATERIALNO
        {
            get { return materialno; }
            set { materialno = value; }
        }
        /// <summary>
        /// The quantity is kept as a string, so any numeric check or arithmetic has to parse it
        /// first. Hidden = false is set explicitly here, as it is for MATHU and BATCH.
        /// </summary>
        private string matcount;
        [Description("数量"), HTMLInput(required = true, MaxLength = 18, UpdateRead = false), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        public String MATCOUNT
        {
            get { return matcount; }
            set { matcount = value; }
        }
        private string batch;
        [Description("批次"), HTMLInput(required = true, MaxLength = 18, UpdateRead = false), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        public String BATCH
        {
            get { return batch; }
            set { batch = value; }
        }

        /// <summary>
        /// Shares the 零件号 label with MATERIALNO and is hidden the same way, but declares a 100-wide
        /// column and MaxLength 4 instead of 150 and 18.
        /// </summary>
        private string materialid;
        [Description("零件号"), InputType(inputType.hidden), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 4, UpdateRead = false)]
        public String MATERIALID
        {
            get { return materialid; }
            set { materialid = value; }
        }
        /// <summary>
        /// The dynamic-type value is limited to MaxLength 1 and, unlike the hidden columns, sets no
        /// Hidden flag.
        /// </summary>
        private string dynamicstatus;
        /// <summary>
        /// 动态类型
        /// </summary>
        [Description("动态类型"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 1, UpdateRead = false)]
        public String DYNAMICSTATUS
        {
            get { return dynamicstatus; }
            set { dynamicstatus = value; }
        }

        /// <summary>
        /// CREATEUSER and CREATEUSERNO carry the same 操作人 label. This one is declared Hidden =
        /// true, while CREATEUSERNO below sets no Hidden flag.
        /// </summary>
        private string createuser;
        /// <summary>
        /// 操作人
        /// </summary>
        [Description("操作人"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String CREATEUSER
        {
            get { return createuser; }
            set { createuser = value; }
        }

        private string createuserno;
        /// <summary>
        /// 操作人
        /// </summary>
        [Description("操作人"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String CREATEUSERNO
        {
            get { return createuserno; }
            set { createuserno = value; }
        }
        /// <summary>
        /// The timestamp is a string even though its input type is date, with MaxLength 7, so
        /// formatting and parsing are left to whoever fills or reads it.
        /// </summary>
        private string createdate;
        /// <summary>
        /// 动态时间
        /// </summary>
        [Description("动态时间"), InputType(inputType.date), DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.center), HTMLInput(required = true, MaxLength = 7, UpdateRead = false)]
        public String CREATEDATE
        {
            get { return createdate; }
            set { createdate = value; }
        }

        /// <summary>
        /// From here to LINEID the properties carry no attributes, so they declare no label, column
        /// or input settings. indate/enddate and CREATEDATEBEGIN/CREATEDATEEND are two separate
        /// pairs of date strings, and the four ID properties are kept apart from the NO properties
        /// that follow.
        /// </summary>
        private string inDateValue;
        public String indate
        {
            get { return inDateValue; }
            set { inDateValue = value; }
        }
        private string endDateValue;
        public String enddate
        {
            get { return endDateValue; }
            set { endDateValue = value; }
        }

        private string createdatebegin;
        public String CREATEDATEBEGIN
        {
            get { return createdatebegin; }
            set { createdatebegin = value; }
        }

        private string createdateend;
        public String CREATEDATEEND
        {
            get { return createdateend; }
            set { createdateend = value; }
        }

        private string werksid;
        public String WERKSID
        {
            get { return werksid; }
            set { werksid = value; }
        }

        private string binid;
        public String BINID
        {
            get { return binid; }
            set { binid = value; }
        }

        private string corpid;
        public String CORPID
        {
            get { return corpid; }
            set { corpid = value; }
        }

        private string lineid;
        public String LINEID
        {
            get { return lineid; }
            set { lineid = value; }
        }
        /// <summary>
        /// WERKSNO, BINNO, CORPCODE and LINENO are all declared as hidden columns with MaxLength
        /// 36, so they travel with the row while the grid marks them hidden.
        /// </summary>
        private string werksno;
        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String WERKSNO
        {
            get { return werksno; }
            set { werksno = value; }
        }
         
        private string binno;
        /// <summary>
        /// 库位
        /// </summary>
        [Description("库位"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String BINNO
        {
            get { return binno; }
            set { binno = value; }
        }

        private string corpcode;
        [Description("仓库"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String CORPCODE
        {
            get { return corpcode; }
            set { corpcode = value; }
        }
        private string lineno;
        [Description("路线"), InputType(inputType.text), DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true), HTMLInput(required = true, MaxLength = 36, UpdateRead = false)]
        public String LINENO
        {
            get { return lineno; }
            set { lineno = value; }
        }

        /// <summary>
        /// STOCKINFOID has no attributes here, whereas MicQueryModel marks its STOCKINFOID as the
        /// grid primary key.
        /// </summary>
        private string stockinfoid;
        public String STOCKINFOID
        {
            get { return stockinfoid; }
            set { stockinfoid = value; }
        }
    }
}
