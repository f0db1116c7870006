/*
 * A view model for one inbound-storage import record, with a string key, part, plant, supplier,
 * agreement, batch and text fields, an int quantity, several DateTime stamps and creator, updater
 * and status fields. Each property is a plain auto-property, and attributes from QMFrameWork.WebUI
 * attach grid-column settings (DGColumn) and input settings (InputTypeAttribute, HTMLInput) to it.
 * The class itself enforces nothing: required, MaxLength and Hidden are metadata that only take
 * effect in whatever code reads them. Two extra string properties hold a begin and an end sync
 * date and have no grid column.
 */
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using System;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Derives from QDGModel. The base type has a System.Web.Mvc.Html namespace but a
    /// QMFrameWork-style name, so what it adds is not visible from this class.
    /// </summary>
    public class ReportImportStorageModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// ID主键
        /// </summary>
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [QMFrameWork.WebUI.Attribute.DGColumn(Hidden = true, PrimaryKey = true)]
        [QMFrameWork.WebUI.Attribute.Description("ID主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string RUKUID
        {
            // DGColumn marks this as the PrimaryKey and Hidden, so it identifies the row without
            // being displayed. Its MaxLength of 36 is the same as the other ID and user fields.
            get;
            set;
        }
        /// <summary>
        /// R3入库关联号
        /// </summary>
        [Description("R3入库关联号")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = true)]
        public string R3GRN
        {
            // R3GRN, MATNRID and MATNR are the only properties with frozenColumns = true, so they
            // form the frozen group of grid columns.
            get;
            set;
        }
        /// <summary>
        /// 零件ID
        /// </summary>
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = true, Hidden = true)]
        [Description("零件ID")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string MATNRID
        {
            // This column is both frozen and Hidden. It holds the part's ID, while MATNR beside it
            // carries the part number that is shown.
            get;
            set;
        }
        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATNR
        {
            // The 18-character limit on the part number is the widest of the short code fields.
            // WERKS allows 4 characters and LIFNR allows 10.
            get;
            set;
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        public string WERKS
        {
            // The plant code has frozenColumns explicitly set to false, so it scrolls with the
            // remaining columns.
            get;
            set;
        }
        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public int MENGE
        {
            // Quantity is an int, so if it is never assigned it reads as 0, not null. A missing
            // quantity therefore looks the same as a real zero.
            get;
            set;
        }
        /// <summary>
        /// 入库标识
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false, Hidden = true)]
        [Description("入库标识")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string GRIND
        {
            // The flag is a one-character string and is Hidden in the grid, yet it is still marked
            // required for input.
            get;
            set;
        }
        /// <summary>
        /// SOURCRLIST主键
        /// </summary>
        [DGColumn(Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [Description("SOURCRLIST主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        public string SOURCRLISTID
        {
            // According to its Description, this holds the key of a SOURCRLIST record. It is
            // hidden like the other 36-length ID fields.
            get;
            set;
        }
        /// <summary>
        /// 供应商
        /// </summary>
        [Description("供应商")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string LIFNR
        {
            // The supplier number is limited to 10 characters, the same length as EBELN and CHARG.
            get;
            set;
        }
        /// <summary>
        /// 框架协议号
        /// </summary>
        [Description("框架协议号")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string EBELN
        {
            get;
            set;
        }
        /// <summary>
        /// 框架协议行号
        /// </summary>
        [Description("框架协议行号")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5)]
        public string EBELP
        {
            // The agreement line number is stored as a 5-character string rather than a number, so
            // leading zeros are kept as entered.
            get;
            set;
        }
        /// <summary>
        /// 批次号
        /// </summary>
        [Description("批次号")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string CHARG
        {
            get;
            set;
        }
        /// <summary>
        /// 101入库文本号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [Description("101入库文本号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string RKWB1
        {
            // The descriptions pair RKWB1 with 101 and RKWB2 with 411. RKWB1 allows a single
            // character, while RKWB2 allows 10.
            get;
            set;
        }
        /// <summary>
        /// 411入库文本号
        /// </summary>
        [Description("411入库文本号")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string RKWB2
        {
            get;
            set;
        }
        /// <summary>
        /// 411日期
        /// </summary>
        [Description("411日期")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, FormatDate = "yyyy-MM-dd", frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public DateTime DATE2
        {
            // This property has a date input, and the grid formats it as yyyy-MM-dd, so only the
            // date part is displayed. If never set, it holds DateTime.MinValue.
            get;
            set;
        }
        /// <summary>
        /// 入库文本号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [Description("入库文本号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public DateTime RKWB
        {
            // This property also has a date input, but unlike DATE2, CREATEDATE and UPDATEDATE,
            // its DGColumn sets no FormatDate. Its display format therefore depends entirely on
            // the grid's default.
            get;
            set;
        }
        /// <summary>
        /// 问题原因
        /// </summary>
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [Description("问题原因")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 200)]
        public string ETEXT
        {
            // At 200 characters, the problem-reason text has the largest MaxLength in the model.
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSER
        {
            // The creator column is hidden in the grid but still listed as a required input of up
            // to 36 characters.
            get;
            set;
        }
        /// <summary>
        /// 同步日期
        /// </summary>
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, FormatDate = "yyyy-MM-dd", frozenColumns = false)]
        [Description("同步日期")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public DateTime CREATEDATE
        {
            // The sync date is a DateTime that the grid shows as yyyy-MM-dd. If it is never
            // assigned, it holds DateTime.MinValue, not null.
            get;
            set;
        }
        /// <summary>
        /// 同步状态
        /// </summary>
        [Description("同步状态")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string STATUS
        {
            // The sync status is free text of up to 36 characters. No set of allowed values is
            // defined here.
            get;
            set;
        }
        /// <summary>
        /// 同步日期
        /// </summary>
        [Description("同步日期")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string CREATEDATEBEGIN
        {
            // This begin date is a string and has no DGColumn, so it gets no grid column. Whatever
            // text is entered, including null, passes through unparsed.
            get;
            set;
        }
        /// <summary>
        /// 同步结束日期
        /// </summary>
        [Description("同步结束日期")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public string CREATEDATEEND
        {
            // This end date is the partner of CREATEDATEBEGIN and has the same string type and
            // attributes. Nothing here checks that the end date falls on or after the begin date.
            get;
            set;
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, frozenColumns = false, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UPDATEUSER
        {
            // The updater ID is kept hidden in the grid, like CREATEUSER, and has the same
            // 36-character limit.
            get;
            set;
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        [QMFrameWork.WebUI.Attribute.InputTypeAttribute(QMFrameWork.WebUI.inputType.date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.center, FormatDate = "yyyy-MM-dd", frozenColumns = false, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public DateTime UPDATEDATE
        {
            // The update time is hidden but still has the yyyy-MM-dd format. It is a DateTime, so
            // if it is unset it reads as DateTime.MinValue.
            get;
            set;
        }
    }
}
