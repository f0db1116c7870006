/*
 * Holds one stock record for a part as a set of independent values, plus several list-like strings
 * and a list of MakeModel items. Each value sits in a private backing field behind a plain get/set
 * property, so nothing is validated, converted or computed here: a setter stores exactly what it
 * receives and the getter returns it. Most properties carry Description, DGColumn, HTMLInput and
 * InputType attributes from QMFrameWork. Their arguments state a label, a column width and
 * alignment, a maximum length and an input kind, and acting on them is left to code that reads the
 * attributes. No call order is required: any member may be read or written at any time, and
 * members never assigned keep their language defaults.
 */
namespace TELVENEX.PLP.Web.Models.Bus
{
    using QMFrameWork.WebUI;
    using QMFrameWork.WebUI.Attribute;
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc.Html;

    /// <summary>
    /// Derives from QDGModel and adds storage only; it declares no constructor, so every backing
    /// field starts at its type default and nothing is filled in when an instance is created.
    /// </summary>
    public class MMStockModel : QDGModel
    {
        /// <summary>
        /// CORPNAME is a public field, not a property, so unlike its neighbours it has no backing
        /// field and no attributes; nothing in this class copies a value between it and the CORPID
        /// property.
        /// </summary>
        public string CORPNAME;
        /// <summary>
        /// One private backing field per property below; the string fields start as null, so a
        /// property that was never assigned returns null, not an empty string.
        /// </summary>
        private string m_BATCH;
        private string m_BINID;
        private string m_BINLIST;
        private string m_BINNO;
        private string m_CARRIER;
        private string m_CORPID;
        /// <summary>
        /// DateTime is a value type, so this field and the other two DateTime fields start at
        /// DateTime.MinValue, never null; an unset CREATEDATE reads as that minimum and not as
        /// missing.
        /// </summary>
        private DateTime m_CREATEDATE;
        private string m_CREATEUSER;
        private string m_DELIVERY_LGORT;
        private string m_DELIVERY_SITE;
        private string m_DELIVERY_WERKS;
        private string m_FLGDEL;
        private string m_HidMatSort;
        private string m_INDICATOR2;
        private string m_INDICATOR3;
        private string m_InfoList;
        private string m_ITAList;
        private string m_JBARCODE;
        private string m_LIFNR;
        private string m_LIFNR_MAKE;
        private string m_LifnrList;
        private string m_LILA;
        private string m_LINEID;
        private string m_LINENAME;
        private string m_LINENO;
        /// <summary>
        /// Int backing field for MATCOUNT; when unset it reads 0, which cannot be told apart from a
        /// real count of zero.
        /// </summary>
        private int m_MATCOUNT;
        private string m_MATERIALID;
        private string m_MATERIALNO;
        private string m_MATHU;
        private string m_MATSORTID;
        private string m_MATSORTNO;
        private string m_MakeList;
        private string m_MatSortList;
        private string m_OLDPREPAIRFORMID;
        private string m_PLACEDISID;
        private string m_PROVIDER;
        private DateTime m_PRORETURNDATE;
        private string m_PRORETURNFLAG;
        private string m_PRORETURNPERSON;
        private string m_PRORETURNREASON;
        private string m_PRINTTIME;
        private string m_REQUESTID;
        /// <summary>
        /// The only collection field; it stays null until ResultList is assigned, so a caller must
        /// assign a list before adding to it or iterating over it.
        /// </summary>
        private List<MakeModel> m_ResultList;
        private string m_RETURNBATCH;
        private string m_REQUESTTIME;
        private string m_REQUESTUSER;
        private string m_SGRMSG;
        private string m_SITE;
        private string m_STATUS;
        private string m_STOCKINFOID;
        private string m_SXFS;
        private string m_SXWZ;
        private string m_TPXH;
        private DateTime m_UPDATEDATE;
        private string m_UPDATEUSER;
        private string m_UTENSILNO;
        private string m_WERKSID;
        private string m_WORKSTATIONID;
        private string m_ARRIVETIME;
        private string m_WorkStatonList;
        /// <summary>
        /// Marked as the primary key and hidden as a column. MaxLength 0x24 is 36 characters.
        /// HTMLInput with required=true and UpdateRead=false appears on each annotated property in
        /// this class, and each copy is separate, so editing the arguments here changes this
        /// property only.
        /// </summary>
        [Description("主键"), DGColumn(PrimaryKey=true, Hidden=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), InputType(inputType.TextBox)]
        public string STOCKINFOID
        {
            get
            {
                return this.m_STOCKINFOID;
            }
            set
            {
                this.m_STOCKINFOID = value;
            }
        }

        /// <summary>
        /// IDs and their matching numbers or codes are held as separate strings, such as MATERIALID
        /// and MATERIALNO or BINID and BINNO; setting one never updates its partner, so callers
        /// must keep each pair consistent themselves.
        /// </summary>
        [Description("零件ID"), DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), InputType(inputType.TextBox)]
        public string MATERIALID
        {
            get
            {
                return this.m_MATERIALID;
            }
            set
            {
                this.m_MATERIALID = value;
            }
        }

        /// <summary>
        /// On this property, as on every property that carries both attributes, DGColumn Width and
        /// HTMLInput MaxLength hold the same number, here 0x24 (36); changing one length alone
        /// breaks that match.
        /// </summary>
        [DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("零件号"), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), InputType(inputType.TextBox)]
        public string MATERIALNO
        {
            get
            {
                return this.m_MATERIALNO;
            }
            set
            {
                this.m_MATERIALNO = value;
            }
        }

        /// <summary>
        /// The category ID is held only as a string; MATSORTNO, MatSortList and HidMatSort further
        /// down are separate values and none of them is derived from it.
        /// </summary>
        [DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("零件类别ID"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false)]
        public string MATSORTID
        {
            get
            {
                return this.m_MATSORTID;
            }
            set
            {
                this.m_MATSORTID = value;
            }
        }

        /// <summary>
        /// Width and MaxLength 20 exist only as attribute arguments; the setter itself accepts a
        /// string of any length, including null.
        /// </summary>
        [DGColumn(Width=20, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("加密条码"), HTMLInput(required=true, MaxLength=20, UpdateRead=false), InputType(inputType.TextBox)]
        public string JBARCODE
        {
            get
            {
                return this.m_JBARCODE;
            }
            set
            {
                this.m_JBARCODE = value;
            }
        }

        /// <summary>
        /// Stored apart from MATCOUNT; that count's label allows either HU package quantity or part
        /// quantity, and nothing in this class records which one applies.
        /// </summary>
        [DGColumn(Width=20, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("零件HU"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=20, UpdateRead=false)]
        public string MATHU
        {
            get
            {
                return this.m_MATHU;
            }
            set
            {
                this.m_MATHU = value;
            }
        }

        /// <summary>
        /// A 20-character text slot in its attributes; nothing here links it to REQUESTID or to any
        /// other identifier.
        /// </summary>
        [InputType(inputType.TextBox), DGColumn(Width=20, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("原看板编号"), HTMLInput(required=true, MaxLength=20, UpdateRead=false)]
        public string OLDPREPAIRFORMID
        {
            get
            {
                return this.m_OLDPREPAIRFORMID;
            }
            set
            {
                this.m_OLDPREPAIRFORMID = value;
            }
        }

        /// <summary>
        /// 0x24 (36) is the length used by most ID-named properties here; REQUESTID differs with
        /// 0x12, which is 18.
        /// </summary>
        [DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("工厂ID"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false)]
        public string WERKSID
        {
            get
            {
                return this.m_WERKSID;
            }
            set
            {
                this.m_WERKSID = value;
            }
        }

        /// <summary>
        /// Width and MaxLength 4 are far narrower than WERKSID's 36, so the code and the ID cannot
        /// be stored in each other's place without also changing these limits.
        /// </summary>
        [Description("工厂"), DGColumn(Width=4, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=4, UpdateRead=false), InputType(inputType.TextBox)]
        public string DELIVERY_WERKS
        {
            get
            {
                return this.m_DELIVERY_WERKS;
            }
            set
            {
                this.m_DELIVERY_WERKS = value;
            }
        }

        /// <summary>
        /// CORPID and DELIVERY_LGORT carry the same Description label, so the label text alone does
        /// not tell them apart; both allow 36 characters, but only CORPID declares a DGColumn.
        /// </summary>
        [DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("仓库"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false)]
        public string CORPID
        {
            get
            {
                return this.m_CORPID;
            }
            set
            {
                this.m_CORPID = value;
            }
        }

        /// <summary>
        /// Has no DGColumn, unlike the properties around it, so it carries input metadata but no
        /// column width, alignment or sort setting.
        /// </summary>
        [Description("仓库"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false)]
        public string DELIVERY_LGORT
        {
            get
            {
                return this.m_DELIVERY_LGORT;
            }
            set
            {
                this.m_DELIVERY_LGORT = value;
            }
        }

        /// <summary>
        /// Width 36 here against 6 for DELIVERY_SITE below, the same ID-versus-code split as for
        /// plant and bin.
        /// </summary>
        [DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("要货地ID"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false)]
        public string PLACEDISID
        {
            get
            {
                return this.m_PLACEDISID;
            }
            set
            {
                this.m_PLACEDISID = value;
            }
        }

        /// <summary>
        /// The DGColumn arguments appear in a different order here, but C# named attribute
        /// arguments do not depend on order, so the settings match the other six-wide columns.
        /// </summary>
        [DGColumn(frozenColumns=true, Sortable=true, Width=6, DataAlign=DataAlign.Center), Description("要货地"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=6, UpdateRead=false)]
        public string DELIVERY_SITE
        {
            get
            {
                return this.m_DELIVERY_SITE;
            }
            set
            {
                this.m_DELIVERY_SITE = value;
            }
        }

        /// <summary>
        /// Holds a single bin ID; BINLIST near the end is a separate string, and nothing here
        /// splits it into this value or joins this value into it.
        /// </summary>
        [Description("库位ID"), DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), InputType(inputType.TextBox)]
        public string BINID
        {
            get
            {
                return this.m_BINID;
            }
            set
            {
                this.m_BINID = value;
            }
        }

        [Description("库位"), HTMLInput(required=true, MaxLength=10, UpdateRead=false), DGColumn(frozenColumns=true, Sortable=true, Width=10, DataAlign=DataAlign.Center), InputType(inputType.TextBox)]
        public string BINNO
        {
            get
            {
                return this.m_BINNO;
            }
            set
            {
                this.m_BINNO = value;
            }
        }

        /// <summary>
        /// WorkStatonList, spelled as it stands, is a separate string property; assigning either
        /// one leaves the other untouched.
        /// </summary>
        [Description("工位ID"), DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), InputType(inputType.TextBox)]
        public string WORKSTATIONID
        {
            get
            {
                return this.m_WORKSTATIONID;
            }
            set
            {
                this.m_WORKSTATIONID = value;
            }
        }

        /// <summary>
        /// Six characters wide, the same limit as DELIVERY_SITE, but the two are stored
        /// independently.
        /// </summary>
        [Description("工位"), DGColumn(frozenColumns=true, Sortable=true, Width=6, DataAlign=DataAlign.Center), HTMLInput(required=true, MaxLength=6, UpdateRead=false), InputType(inputType.TextBox)]
        public string SITE
        {
            get
            {
                return this.m_SITE;
            }
            set
            {
                this.m_SITE = value;
            }
        }

        /// <summary>
        /// LINEID, LINENO and LINENAME are three unlinked strings with limits of 36, 3 and 36;
        /// setting one does not fill in the others.
        /// </summary>
        [Description("路线"), DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false)]
        public string LINEID
        {
            get
            {
                return this.m_LINEID;
            }
            set
            {
                this.m_LINEID = value;
            }
        }

        [Description("线路"), DGColumn(Width=3, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=3, UpdateRead=false), InputType(inputType.TextBox)]
        public string LINENO
        {
            get
            {
                return this.m_LINENO;
            }
            set
            {
                this.m_LINENO = value;
            }
        }

        /// <summary>
        /// The only property with InputType Select and the only HTMLInput that names a JsonUtl
        /// path; it also lacks DGColumn. The setter stores whatever text it is given, whether or
        /// not that text matches anything the path returns.
        /// </summary>
        [HTMLInput(required=true, MaxLength=0x24, UpdateRead=false, JsonUtl="/Dict/GetCorpComBoxDataSource"), InputType(inputType.Select), Description("路线名称")]
        public string LINENAME
        {
            get
            {
                return this.m_LINENAME;
            }
            set
            {
                this.m_LINENAME = value;
            }
        }

        /// <summary>
        /// An int, so MaxLength 0x16 (22) and Width 22 concern input and display only; the stored
        /// range is that of int, and nothing here rejects negative values.
        /// </summary>
        [DGColumn(Width=0x16, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("数量(HU包装数量或零件数量)"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x16, UpdateRead=false)]
        public int MATCOUNT
        {
            get
            {
                return this.m_MATCOUNT;
            }
            set
            {
                this.m_MATCOUNT = value;
            }
        }

        /// <summary>
        /// Ten characters, while RETURNBATCH further down allows 0x10 (16); the two batch values
        /// are kept separately.
        /// </summary>
        [Description("批次号"), DGColumn(frozenColumns=true, Sortable=true, Width=10, DataAlign=DataAlign.Center), HTMLInput(required=true, MaxLength=10, UpdateRead=false), InputType(inputType.TextBox)]
        public string BATCH
        {
            get
            {
                return this.m_BATCH;
            }
            set
            {
                this.m_BATCH = value;
            }
        }

        /// <summary>
        /// Carries the supplier label, while LIFNR below carries a movement-type label; go by these
        /// labels and the callers, not the names, when deciding what each holds.
        /// </summary>
        [HTMLInput(required=true, MaxLength=10, UpdateRead=false), InputType(inputType.TextBox), DGColumn(frozenColumns=true, Sortable=true, Width=10, DataAlign=DataAlign.Center), Description("供应商(R3)")]
        public string LIFNR_MAKE
        {
            get
            {
                return this.m_LIFNR_MAKE;
            }
            set
            {
                this.m_LIFNR_MAKE = value;
            }
        }

        /// <summary>
        /// A one-character string; nothing in this class restricts which character it holds or ties
        /// it to FLGDEL.
        /// </summary>
        [InputType(inputType.TextBox), DGColumn(Width=1, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=1, UpdateRead=false), Description("状态")]
        public string STATUS
        {
            get
            {
                return this.m_STATUS;
            }
            set
            {
                this.m_STATUS = value;
            }
        }

        /// <summary>
        /// The FormatDate pattern names only year, month and day, while the stored DateTime keeps
        /// its full time of day; MaxLength 7 is the number given here.
        /// </summary>
        [InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=7, UpdateRead=false), DGColumn(Width=7, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true, FormatDate="yyyy-MM-dd"), Description("创建日期")]
        public DateTime CREATEDATE
        {
            get
            {
                return this.m_CREATEDATE;
            }
            set
            {
                this.m_CREATEDATE = value;
            }
        }

        /// <summary>
        /// Plain text of up to 36 characters; nothing here fills it in from the current user.
        /// </summary>
        [InputType(inputType.TextBox), DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), Description("创建人")]
        public string CREATEUSER
        {
            get
            {
                return this.m_CREATEUSER;
            }
            set
            {
                this.m_CREATEUSER = value;
            }
        }

        /// <summary>
        /// Setters are plain assignments, so changing another property never touches UPDATEDATE or
        /// UPDATEUSER; both must be assigned explicitly whenever a record changes.
        /// </summary>
        [HTMLInput(required=true, MaxLength=7, UpdateRead=false), InputType(inputType.TextBox), DGColumn(Width=7, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true, FormatDate="yyyy-MM-dd"), Description("更新日期")]
        public DateTime UPDATEDATE
        {
            get
            {
                return this.m_UPDATEDATE;
            }
            set
            {
                this.m_UPDATEDATE = value;
            }
        }

        [DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), InputType(inputType.TextBox), Description("更新人")]
        public string UPDATEUSER
        {
            get
            {
                return this.m_UPDATEUSER;
            }
            set
            {
                this.m_UPDATEUSER = value;
            }
        }

        /// <summary>
        /// A one-character deletion flag; setting it does not clear or alter any other property, so
        /// the record keeps all its data.
        /// </summary>
        [Description("删除标识"), HTMLInput(required=true, MaxLength=1, UpdateRead=false), InputType(inputType.TextBox), DGColumn(Width=1, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true)]
        public string FLGDEL
        {
            get
            {
                return this.m_FLGDEL;
            }
            set
            {
                this.m_FLGDEL = value;
            }
        }

        /// <summary>
        /// Per its label, 1 means a return from the production line and 2 a return from the
        /// warehouse, but the setter accepts any string, including values other than these two.
        /// </summary>
        [InputType(inputType.TextBox), DGColumn(Width=1, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=1, UpdateRead=false), Description("退货标识(1生产线退货,2仓库退货)\t")]
        public string PRORETURNFLAG
        {
            get
            {
                return this.m_PRORETURNFLAG;
            }
            set
            {
                this.m_PRORETURNFLAG = value;
            }
        }

        /// <summary>
        /// 0xff is 255, the longest limit on any property in this class, against 200 for SGRMSG.
        /// </summary>
        [Description("退货原因"), HTMLInput(required=true, MaxLength=0xff, UpdateRead=false), InputType(inputType.TextBox), DGColumn(Width=0xff, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true)]
        public string PRORETURNREASON
        {
            get
            {
                return this.m_PRORETURNREASON;
            }
            set
            {
                this.m_PRORETURNREASON = value;
            }
        }

        /// <summary>
        /// Left unset it reads DateTime.MinValue, not null, so a missing return date cannot be told
        /// from a real one without comparing against that minimum.
        /// </summary>
        [DGColumn(Width=7, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true, FormatDate="yyyy-MM-dd"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=7, UpdateRead=false), Description("退货日期")]
        public DateTime PRORETURNDATE
        {
            get
            {
                return this.m_PRORETURNDATE;
            }
            set
            {
                this.m_PRORETURNDATE = value;
            }
        }

        [InputType(inputType.TextBox), DGColumn(Width=0x24, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x24, UpdateRead=false), Description("退货人")]
        public string PRORETURNPERSON
        {
            get
            {
                return this.m_PRORETURNPERSON;
            }
            set
            {
                this.m_PRORETURNPERSON = value;
            }
        }

        /// <summary>
        /// The Description label here reads as a movement type; LifnrList near the end is a
        /// separate string and is not built from this value.
        /// </summary>
        [DGColumn(Width=10, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=10, UpdateRead=false), Description("移动类型")]
        public string LIFNR
        {
            get
            {
                return this.m_LIFNR;
            }
            set
            {
                this.m_LIFNR = value;
            }
        }

        /// <summary>
        /// Per its label, a value of X marks an inbound movement, while INDICATOR3 uses X for
        /// outbound. The two are independent, so nothing here prevents both being X or both being
        /// empty.
        /// </summary>
        [InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=1, UpdateRead=false), DGColumn(Width=1, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("入库标识,如果是入库判断INDICATOR2=‘X’")]
        public string INDICATOR2
        {
            get
            {
                return this.m_INDICATOR2;
            }
            set
            {
                this.m_INDICATOR2 = value;
            }
        }

        /// <summary>
        /// MaxLength 1 fits a single X; the setter does not trim, change case or reject longer
        /// strings.
        /// </summary>
        [HTMLInput(required=true, MaxLength=1, UpdateRead=false), Description("出库标识,如果是出库判断INDICATOR3=‘X’"), DGColumn(Width=1, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), InputType(inputType.TextBox)]
        public string INDICATOR3
        {
            get
            {
                return this.m_INDICATOR3;
            }
            set
            {
                this.m_INDICATOR3 = value;
            }
        }

        /// <summary>
        /// Up to 12 characters of text, stored apart from SXFS below.
        /// </summary>
        [HTMLInput(required=true, MaxLength=12, UpdateRead=false), DGColumn(Width=12, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), InputType(inputType.TextBox), Description("上线位置")]
        public string SXWZ
        {
            get
            {
                return this.m_SXWZ;
            }
            set
            {
                this.m_SXWZ = value;
            }
        }

        /// <summary>
        /// Holds error message text of up to 200 characters; nothing in this class sets it when
        /// another value is invalid.
        /// </summary>
        [InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=200, UpdateRead=false), DGColumn(Width=200, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("记录错误信息")]
        public string SGRMSG
        {
            get
            {
                return this.m_SGRMSG;
            }
            set
            {
                this.m_SGRMSG = value;
            }
        }

        /// <summary>
        /// Ten characters; a string, so any flag meaning is read by callers and not checked here.
        /// </summary>
        [HTMLInput(required=true, MaxLength=10, UpdateRead=false), DGColumn(Width=10, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("中转库标示"), InputType(inputType.TextBox)]
        public string LILA
        {
            get
            {
                return this.m_LILA;
            }
            set
            {
                this.m_LILA = value;
            }
        }

        /// <summary>
        /// Ten characters, independent of SXWZ above.
        /// </summary>
        [InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=10, UpdateRead=false), DGColumn(Width=10, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("上线方式")]
        public string SXFS
        {
            get
            {
                return this.m_SXFS;
            }
            set
            {
                this.m_SXFS = value;
            }
        }

        /// <summary>
        /// 0x10 is 16 characters, six more than BATCH allows.
        /// </summary>
        [InputType(inputType.TextBox), DGColumn(Width=0x10, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("退货批次"), HTMLInput(required=true, MaxLength=0x10, UpdateRead=false)]
        public string RETURNBATCH
        {
            get
            {
                return this.m_RETURNBATCH;
            }
            set
            {
                this.m_RETURNBATCH = value;
            }
        }

        /// <summary>
        /// 0x12 is 18, shorter than the 36 used by most other ID properties.
        /// </summary>
        [DGColumn(Width=0x12, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=0x12, UpdateRead=false), Description("要货ID")]
        public string REQUESTID
        {
            get
            {
                return this.m_REQUESTID;
            }
            set
            {
                this.m_REQUESTID = value;
            }
        }

        /// <summary>
        /// Six characters; stored apart from TPXH, which allows 20.
        /// </summary>
        [Description("包装型号(器具编号)"), HTMLInput(required=true, MaxLength=6, UpdateRead=false), InputType(inputType.TextBox), DGColumn(Width=6, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true)]
        public string UTENSILNO
        {
            get
            {
                return this.m_UTENSILNO;
            }
            set
            {
                this.m_UTENSILNO = value;
            }
        }

        /// <summary>
        /// Fifteen characters, narrower than the 36 allowed for CREATEUSER and UPDATEUSER.
        /// </summary>
        [DGColumn(Width=15, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("要货人"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=15, UpdateRead=false)]
        public string REQUESTUSER
        {
            get
            {
                return this.m_REQUESTUSER;
            }
            set
            {
                this.m_REQUESTUSER = value;
            }
        }

        /// <summary>
        /// A string of up to 0x13 (19) characters rather than a DateTime, so nothing here parses or
        /// checks it; comparing it with CREATEDATE or another DateTime first needs an explicit
        /// parse.
        /// </summary>
        [DGColumn(Width=0x13, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x13, UpdateRead=false), Description("要货时间"), InputType(inputType.TextBox)]
        public string REQUESTTIME
        {
            get
            {
                return this.m_REQUESTTIME;
            }
            set
            {
                this.m_REQUESTTIME = value;
            }
        }

        /// <summary>
        /// Same string form and 19-character limit as REQUESTTIME; no order between the two times
        /// is checked.
        /// </summary>
        [DGColumn(Width=0x13, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), HTMLInput(required=true, MaxLength=0x13, UpdateRead=false), InputType(inputType.TextBox), Description("到货时间")]
        public string ARRIVETIME
        {
            get
            {
                return this.m_ARRIVETIME;
            }
            set
            {
                this.m_ARRIVETIME = value;
            }
        }

        /// <summary>
        /// Also stored as text of up to 19 characters, unlike the DateTime audit dates above.
        /// </summary>
        [HTMLInput(required=true, MaxLength=0x13, UpdateRead=false), Description("打印时间"), InputType(inputType.TextBox), DGColumn(Width=0x13, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true)]
        public string PRINTTIME
        {
            get
            {
                return this.m_PRINTTIME;
            }
            set
            {
                this.m_PRINTTIME = value;
            }
        }

        /// <summary>
        /// Twenty characters, the same limit as JBARCODE and MATHU.
        /// </summary>
        [DGColumn(Width=20, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("托盘型号"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=20, UpdateRead=false)]
        public string TPXH
        {
            get
            {
                return this.m_TPXH;
            }
            set
            {
                this.m_TPXH = value;
            }
        }

        /// <summary>
        /// PROVIDER and CARRIER both allow 3 characters and are stored separately; LIFNR_MAKE holds
        /// a supplier value with a different limit of 10.
        /// </summary>
        [Description("供应商(发货地代码)"), HTMLInput(required=true, MaxLength=3, UpdateRead=false), InputType(inputType.TextBox), DGColumn(Width=3, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true)]
        public string PROVIDER
        {
            get
            {
                return this.m_PROVIDER;
            }
            set
            {
                this.m_PROVIDER = value;
            }
        }

        [Description("承运商(发货地代码)"), InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=3, UpdateRead=false), DGColumn(Width=3, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true)]
        public string CARRIER
        {
            get
            {
                return this.m_CARRIER;
            }
            set
            {
                this.m_CARRIER = value;
            }
        }

        /// <summary>
        /// Four characters, against 36 for MATSORTID; the two category values are never synced.
        /// </summary>
        [InputType(inputType.TextBox), HTMLInput(required=true, MaxLength=4, UpdateRead=false), DGColumn(Width=4, DataAlign=DataAlign.Center, frozenColumns=true, Sortable=true), Description("零件类别")]
        public string MATSORTNO
        {
            get
            {
                return this.m_MATSORTNO;
            }
            set
            {
                this.m_MATSORTNO = value;
            }
        }

        /// <summary>
        /// This and each later property carries no attributes, so it has no label, width or length
        /// limit; it holds list-like text whose format is set by whoever fills it.
        /// </summary>
        public string BINLIST
        {
            get
            {
                return this.m_BINLIST;
            }
            set
            {
                this.m_BINLIST = value;
            }
        }

        /// <summary>
        /// Separate from LIFNR; nothing here builds this text from that value or splits it back.
        /// </summary>
        public string LifnrList
        {
            get
            {
                return this.m_LifnrList;
            }
            set
            {
                this.m_LifnrList = value;
            }
        }

        /// <summary>
        /// Plain string storage; the class neither parses it nor checks it against WORKSTATIONID.
        /// </summary>
        public string WorkStatonList
        {
            get
            {
                return this.m_WorkStatonList;
            }
            set
            {
                this.m_WorkStatonList = value;
            }
        }

        /// <summary>
        /// Independent of MATSORTID, MATSORTNO and HidMatSort; assigning it changes none of them.
        /// </summary>
        public string MatSortList
        {
            get
            {
                return this.m_MatSortList;
            }
            set
            {
                this.m_MatSortList = value;
            }
        }

        /// <summary>
        /// A string, distinct from ResultList, which holds MakeModel objects; nothing here converts
        /// between the two.
        /// </summary>
        public string MakeList
        {
            get
            {
                return this.m_MakeList;
            }
            set
            {
                this.m_MakeList = value;
            }
        }

        /// <summary>
        /// Stored and returned unchanged; no format is applied.
        /// </summary>
        public string ITAList
        {
            get
            {
                return this.m_ITAList;
            }
            set
            {
                this.m_ITAList = value;
            }
        }

        /// <summary>
        /// The getter returns the same list object held in the field, so callers can change its
        /// contents without calling the setter; it is null until a list is assigned.
        /// </summary>
        public List<MakeModel> ResultList
        {
            get
            {
                return this.m_ResultList;
            }
            set
            {
                this.m_ResultList = value;
            }
        }

        /// <summary>
        /// Free text like the other list properties; nothing here splits or validates it.
        /// </summary>
        public string InfoList
        {
            get
            {
                return this.m_InfoList;
            }
            set
            {
                this.m_InfoList = value;
            }
        }

        /// <summary>
        /// Another category value, separate from MATSORTID, MATSORTNO and MatSortList; nothing here
        /// keeps it in step with them.
        /// </summary>
        public string HidMatSort
        {
            get
            {
                return this.m_HidMatSort;
            }
            set
            {
                this.m_HidMatSort = value;
            }
        }
    }
}
