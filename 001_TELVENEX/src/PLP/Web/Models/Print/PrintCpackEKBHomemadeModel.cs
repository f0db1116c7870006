/*
 * Holds one record of stock, material, warehouse, route and delivery data for a print screen, as a
 * flat set of string properties. Each property is backed by a private field with the same name in
 * camel case, and it simply stores and returns that field. There is no conversion, trimming or
 * validation, so null, empty or malformed text passes through as given. Most properties carry
 * attributes with settings named for grid columns and HTML inputs: description, input type,
 * whether the column is hidden, sortable, frozen or aligned, and a length limit. Five properties
 * have no attributes at all.
 */
using QMFrameWork.WebUI.Attribute;
namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// Derives from QDGModel and adds only properties, no methods. Any behaviour beyond plain
    /// storage comes from the base type or from code that reads the attributes.
    /// </summary>
    public class PrintCpackEKBHomemadeModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// Every backing field is a string, including the count and the time values. Nothing is
        /// parsed on assignment, and any text, null or empty value is kept exactly as set.
        /// </summary>
        private string stockInfoId;
        private string oldPrepairFormId;
        private string matHu;
        private string materialId;
        private string materialNo;
        private string materialName;
        private string loCorp;
        private string corpId;
        private string corpCode;
        private string corpName;
        private string fContent;
        private string binNo;
        private string fPackageType;
        /// <summary>
        /// The quantity is held as text. A caller that needs arithmetic must parse it and deal with
        /// empty or non-numeric values itself.
        /// </summary>
        private string matCount;
        private string bathNo;
        /// <summary>
        /// The suffix 1 keeps this field apart from the begin and end fields below, which share the
        /// same description.
        /// </summary>
        private string printTime1;
        private string printTimeBegin;
        private string printTimeEnd;
        private string site;
        private string utensilNo;
        private string lineId;
        private string lineNo;
        private string sxwz;
        private string requestUser;
        private string requestTime;
        private string arriveTime;
        private string provider;
        private string carrier;

        /// <summary>
        /// These settings mark the key column as hidden and as primary key while still requiring
        /// it, with the 36-character limit that most properties here use.
        /// </summary>
        [Description("主键")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 主键
        public string STOCKINFOID
        {
            get
            {
                // Returns the stored value unchanged, so a property that was never set yields
                // null.
                return this.stockInfoId;
            }
            set
            {
                // No trim or length check happens here, so the MaxLength of 36 in the attribute is
                // not enforced by the setter itself.
                this.stockInfoId = value;
            }
        }

        [Description("原看板号")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 原看板号
        public string OLDPREPAIRFORMID
        {
            get
            {
                return this.oldPrepairFormId;
            }
            set
            {
                this.oldPrepairFormId = value;
            }
        }

        [Description("条码号")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 150, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 条码
        public string MATHU
        {
            get
            {
                return this.matHu;
            }
            set
            {
                this.matHu = value;
            }
        }

        [Description("零件ID")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 零件ID
        public string MATERIALID
        {
            get
            {
                return this.materialId;
            }
            set
            {
                this.materialId = value;
            }
        }

        [Description("零件号")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 零件编号
        public string MATERIALNO
        {
            get
            {
                return this.materialNo;
            }
            set
            {
                this.materialNo = value;
            }
        }

        [Description("零件名称")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 零件名称
        public string MATERIALNAME
        {
            get
            {
                return this.materialName;
            }
            set
            {
                this.materialName = value;
            }
        }

        [Description("卸货地点")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 卸货地点
        public string LOCORP
        {
            get
            {
                return this.loCorp;
            }
            set
            {
                this.loCorp = value;
            }
        }

        [Description("仓库ID")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 仓库ID
        public string CORPID
        {
            get
            {
                return this.corpId;
            }
            set
            {
                this.corpId = value;
            }
        }

        [Description("仓库")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 所在仓库
        public string CORPCODE
        {
            get
            {
                return this.corpCode;
            }
            set
            {
                this.corpCode = value;
            }
        }

        // 仓库名称
        public string CORPNAME
        {
            // CORPNAME has no attributes, so it gets none of the description, column or input
            // settings its neighbours have. FCONTENT, SITE, UTENSILNO and REQUESTUSER are the
            // same.
            get
            {
                return this.corpName;
            }
            set
            {
                this.corpName = value;
            }
        }

        // 备注
        public string FCONTENT
        {
            get
            {
                return this.fContent;
            }
            set
            {
                this.fContent = value;
            }
        }

        [Description("库位")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 存放位置
        public string BINNO
        {
            get
            {
                return this.binNo;
            }
            set
            {
                this.binNo = value;
            }
        }

        [Description("包装型号")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 包装型号
        public string FPACKAGETYPE
        {
            get
            {
                return this.fPackageType;
            }
            set
            {
                this.fPackageType = value;
            }
        }

        [Description("数量")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = QMFrameWork.WebUI.DataAlign.Right)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 数量
        public string MATCOUNT
        {
            get
            {
                return this.matCount;
            }
            set
            {
                this.matCount = value;
            }
        }

        [Description("批次")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 批次
        public string BATHNO
        {
            get
            {
                return this.bathNo;
            }
            set
            {
                this.bathNo = value;
            }
        }

        [Description("打印时间")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 打印时间
        public string PRINTTIME1
        {
            get
            {
                return this.printTime1;
            }
            set
            {
                this.printTime1 = value;
            }
        }

        /// <summary>
        /// Has the same description as PRINTTIME1 but is a Date input, hidden in the grid, with
        /// MaxLength 7 and input width 150. PRINTTIMEEND repeats every one of these settings.
        /// </summary>
        [Description("打印时间")]
        [InputType(QMFrameWork.WebUI.inputType.Date)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 150)]
        public string PRINTTIMEBEGIN
        {
            get
            {
                return this.printTimeBegin;
            }
            set
            {
                this.printTimeBegin = value;
            }
        }

        [Description("打印时间")]
        [InputType(QMFrameWork.WebUI.inputType.Date)]
        [DGColumn(Sortable = true, Width = 100, Hidden = true, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7, Width = 150)]
        public string PRINTTIMEEND
        {
            get
            {
                // Like every other getter, this returns whatever string was last assigned. No
                // check links it to PRINTTIMEBEGIN, so an end earlier than the begin is kept as
                // given.
                return this.printTimeEnd;
            }
            set
            {
                this.printTimeEnd = value;
            }
        }

        // 厂别
        public string SITE
        {
            get
            {
                return this.site;
            }
            set
            {
                this.site = value;
            }
        }

        // 器具号
        public string UTENSILNO
        {
            get
            {
                return this.utensilNo;
            }
            set
            {
                this.utensilNo = value;
            }
        }

        [Description("路线ID")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 路线ID
        public string LINEID
        {
            get
            {
                return this.lineId;
            }
            set
            {
                this.lineId = value;
            }
        }

        [Description("路线编号")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 路线编号
        public string LINENO
        {
            get
            {
                return this.lineNo;
            }
            set
            {
                this.lineNo = value;
            }
        }

        [Description("上线位置")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 上线位置
        public string SXWZ
        {
            get
            {
                return this.sxwz;
            }
            set
            {
                this.sxwz = value;
            }
        }

        // 要货人
        public string REQUESTUSER
        {
            get
            {
                return this.requestUser;
            }
            set
            {
                this.requestUser = value;
            }
        }

        [Description("要货时间")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 要货时间
        public string REQUESTTIME
        {
            get
            {
                return this.requestTime;
            }
            set
            {
                this.requestTime = value;
            }
        }

        [Description("到货时间")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Sortable = true, Width = 100, Hidden = false, DataAlign = QMFrameWork.WebUI.DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 到货时间
        public string ARRIVETIME
        {
            get
            {
                return this.arriveTime;
            }
            set
            {
                this.arriveTime = value;
            }
        }

        [Description("供应商")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 供应商
        public string PROVIDER
        {
            get
            {
                return this.provider;
            }
            set
            {
                this.provider = value;
            }
        }

        [Description("承运商")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [DGColumn(Width = 100, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        // 承运商
        public string CARRIER
        {
            get
            {
                return this.carrier;
            }
            set
            {
                // This is the last property. A new one needs its own backing field in the list at
                // the top and, if it should appear in the grid or form, its own attribute set.
                this.carrier = value;
            }
        }
    }
}
