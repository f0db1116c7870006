/*
 * Holds one configuration record as a mutable property bag, with the fixture data kept in two
 * parallel slots marked by the suffixes 1 and 2. Each property is a plain get/set over its own
 * private field, with no logic, validation or rules between fields. Most properties carry
 * Description, HTMLInput, DGColumn and InputTypeAttribute metadata giving a label, a required
 * flag, a MaxLength, grid column options and an input kind. That metadata is the only place these
 * limits are declared, since no setter checks them. No constructor is declared, so every field
 * holds its type default until a caller sets it, and properties can be set in any order.
 */
using System;
using System.Web;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.MD.Web.Models.Dict
{
    //工位器具摆放配置

    public class GWQJModel : System.Web.Mvc.Html.QDGModel
    {
        #region 添加类成员

        /// <summary>
        /// Backing field for the one property marked PrimaryKey; it stays null until a caller
        /// assigns it, because nothing in this class generates a value.
        /// </summary>
        private string _GWQJID;
        /// <summary>
        /// MATERIALID and MATERIALNO share the Description 零件号, but MATERIALID carries only input
        /// metadata and MATERIALNO only grid column metadata, so a change to how the part number is
        /// entered or listed touches different properties.
        /// </summary>
        private string _MATERIALID;
        private string _MATERIALNO;
        /// <summary>
        /// String fields such as this one start as null rather than empty, so code reading a
        /// property that was never set gets null.
        /// </summary>
        private string _CX;
        private string _HK;
        private string _QJFD;
        /// <summary>
        /// The eight DateTime fields are value types, so an unset date reads as DateTime.MinValue
        /// rather than null, and a reader cannot tell "never set" from that value.
        /// </summary>
        private DateTime _CYSJ;
        private DateTime _QXSJ;
        /// <summary>
        /// PLACEDISID is a separate field from _T_B_PLACEDISID further down; setting one leaves the
        /// other unchanged.
        /// </summary>
        private string _PLACEDISID;
        /// <summary>
        /// Its property is declared with MaxLength 132, the largest limit here after the 200 of the
        /// two remark fields.
        /// </summary>
        private string _GWGX;
        private string _LILA;
        private string _YSS;
        private string _TFILE;
        private string _MAID;
        /// <summary>
        /// Fields ending in 1 form the first fixture slot: code, ratio, remark, start and end date,
        /// counts and position.
        /// </summary>
        private string _GWQJ1;
        private string _GXXS1;
        private string _REMARK1;
        private DateTime _DATAB1;
        private DateTime _DATABI1;
        /// <summary>
        /// Count fields are int, so an unset count reads as 0 and cannot be told apart from an
        /// explicit zero.
        /// </summary>
        private int _QJSL1;
        private int _W_GHSL1;
        private int _F_BFXS1;
        private string _F_BFWZ1;
        /// <summary>
        /// Fields ending in 2 mirror the slot 1 fields, though their declaration order differs; the
        /// slot 1 fields run remark, dates, counts, position, while the slot 2 fields place the
        /// counts and position before the dates.
        /// </summary>
        private string _GWQJ2;
        private string _GXXS2;
        private string _REMARK2;
        private int _W_GHSL2;
        private int _F_BFXS2;
        private string _F_BFWZ2;
        private DateTime _DATAB2;
        private DateTime _DATABI2;
        private int _QJSL2;
        /// <summary>
        /// _TP and _TPSL are independent; nothing ties a pallet count to whether a pallet code is
        /// set.
        /// </summary>
        private string _TP;
        private int _TPSL;
        private string _LIFNR;
        private string _SXFS;
        /// <summary>
        /// Creation and update dates are plain fields; this class never stamps them, so they keep
        /// whatever the caller last assigned.
        /// </summary>
        private DateTime _CREATEDATE;
        private DateTime _UPDATEDATE;
        /// <summary>
        /// Text counterpart of _UPDATEDATE, held as a string; setting either one does not update
        /// the other.
        /// </summary>
        private string _UPDATEDATETXT;
        private string _DELIVERY_SITE;
        private string _WERKSNO;
        private string _GXQJ1;
        private string _F_REMARK11;
        private string _GXQJ2;
        private string _F_REMARK21;
        private string _YHXS;
        /// <summary>
        /// _GWQJ and _T_B_PLACEDISID back the only two properties with no attribute metadata at
        /// all.
        /// </summary>
        private string _GWQJ;
        private string _T_B_PLACEDISID;
        
        #endregion

        #region 添加属性成员
        
        /// <summary> ID主键 GWQJID</summary>
        [Description("ID主键")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GWQJID
        {
            get { return _GWQJID; }
            // Stores the value as given, with no trimming and no check against the MaxLength of 36
            // declared above.
            set { _GWQJID = value; }
        }

        /// <summary>  MATERIALID </summary>
        [Description("零件号")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 36)]
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]  
        public string MATERIALID
        {
            get { return _MATERIALID; }
            // MATERIALID is declared required for input, yet the setter accepts null like every
            // other string setter here.
            set { _MATERIALID = value; }
        }

        /// <summary> 零件号 MATERIALNO</summary>
        [Description("零件号")]                
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
               
        public string MATERIALNO
        {
            // MATERIALNO, CX and HK are the three properties whose grid column is declared with
            // frozenColumns set to true; the rest set it false or leave it out.
            get { return _MATERIALNO; }
            set { _MATERIALNO = value; }
        }

        /// <summary> 车型 CX</summary>
        [Description("车型")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string CX
        {
            // Accepts strings of any length; the MaxLength of 3 is only declared metadata.
            get { return _CX; }
            set { _CX = value; }
        }

        /// <summary> 零件来源 HK</summary>
        [Description("零件来源")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 5)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string HK
        {
            // Like the other setters, this one has no side effects, so assigning the same value
            // twice leaves the object unchanged.
            get { return _HK; }
            set { _HK = value; }
        }

        /// <summary> 器具分段 QJFD</summary>
        [Description("器具分段")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 1)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string QJFD
        {
            get { return _QJFD; }
            set { _QJFD = value; }
        }

        /// <summary> 采用日期 CYSJ</summary>
        [Description("采用日期")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime CYSJ
        {
            get { return _CYSJ; }
            // Any DateTime is accepted, including one later than QXSJ; no order between the
            // adoption and cancellation dates is kept by this class.
            set { _CYSJ = value; }
        }

        /// <summary> 取消日期 QXSJ</summary>
        [Description("取消日期")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime QXSJ
        {
            get { return _QXSJ; }
            // Reads back DateTime.MinValue if the cancellation date was never assigned.
            set { _QXSJ = value; }
        }

        /// <summary> 要货地主键 PLACEDISID</summary>
        [Description("要货地主键")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 6)]
        [DGColumn(frozenColumns = false, Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string PLACEDISID
        {
            get { return _PLACEDISID; }
            // This property's grid column is declared Hidden, as are those of GWQJID and GWGX.
            set { _PLACEDISID = value; }
        }

        /// <summary> 工位+工序 GWGX</summary>
        [Description("工位+工序")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 132)]
        [DGColumn(frozenColumns = false, Hidden = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GWGX
        {
            get { return _GWGX; }
            // Stores the combined value as one string; this class does not split or join its
            // parts.
            set { _GWGX = value; }
        }

        /// <summary> 中转库代码 LILA</summary>
        [Description("中转库代码")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string LILA
        {
            get { return _LILA; }
            set { _LILA = value; }
        }

        /// <summary> 承运区代码 YSS</summary>
        [Description("承运区代码")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 8)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string YSS
        {
            get { return _YSS; }
            set { _YSS = value; }
        }

        /// <summary> 技术文件 TFILE</summary>
        [Description("技术文件")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 20)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string TFILE
        {
            get { return _TFILE; }
            set { _TFILE = value; }
        }

        /// <summary> 物料状态 MAID</summary>
        [Description("物料状态")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 1)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string MAID
        {
            get { return _MAID; }
            set { _MAID = value; }
        }

        /// <summary> 工位器具 GWQJ1</summary>
        [Description("工位器具")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 6)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GWQJ1
        {
            get { return _GWQJ1; }
            // Slot 1 fixture code; nothing here keeps it in step with the slot 2 code in GWQJ2.
            set { _GWQJ1 = value; }
        }

        /// <summary> 共箱系数 GXXS1</summary>
        [Description("共箱系数")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GXXS1
        {
            get { return _GXXS1; }
            set { _GXXS1 = value; }
        }

        /// <summary> 备注1 REMARK1</summary>
        [Description("备注1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 200)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string REMARK1
        {
            get { return _REMARK1; }
            set { _REMARK1 = value; }
        }

        /// <summary> 起始日期1 DATAB1</summary>
        [Description("起始日期1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime DATAB1
        {
            get { return _DATAB1; }
            // DATAB1 and DATABI1 may be set in any order and to any values; a start later than the
            // end is stored as is.
            set { _DATAB1 = value; }
        }

        /// <summary> 结束日期1 DATABI1</summary>
        [Description("结束日期1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime DATABI1
        {
            get { return _DATABI1; }
            set { _DATABI1 = value; }
        }

        /// <summary> 器具数量1 QJSL1</summary>
        [Description("器具数量1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int QJSL1
        {
            get { return _QJSL1; }
            // Accepts any int, negative numbers included; the MaxLength of 4 on this int property
            // is metadata only.
            set { _QJSL1 = value; }
        }

        /// <summary> 规划数量1 W_GHSL1</summary>
        [Description("规划数量1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int W_GHSL1
        {
            get { return _W_GHSL1; }
            set { _W_GHSL1 = value; }
        }

        /// <summary> 摆放箱数1 F_BFXS1</summary>
        [Description("摆放箱数1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int F_BFXS1
        {
            get { return _F_BFXS1; }
            // Slot 1 box count, stored independently of QJSL1 and W_GHSL1; no derived relation
            // among the three counts is computed here.
            set { _F_BFXS1 = value; }
        }

        /// <summary> 摆放位置1 F_BFWZ1</summary>
        [Description("摆放位置1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 9)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string F_BFWZ1
        {
            get { return _F_BFWZ1; }
            // Placement position for slot 1, held as text with a declared MaxLength of 9.
            set { _F_BFWZ1 = value; }
        }

        /// <summary> 器具数量2 GWQJ2</summary>
        [Description("器具数量2")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 6)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GWQJ2
        {
            get { return _GWQJ2; }
            // Holds the slot 2 fixture code, the counterpart of GWQJ1, and is typed string like
            // GWQJ1, while the slot 2 quantity lives in the int property QJSL2.
            set { _GWQJ2 = value; }
        }

        /// <summary> 共箱系数 GXXS2</summary>
        [Description("共箱系数")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GXXS2
        {
            get { return _GXXS2; }
            set { _GXXS2 = value; }
        }

        /// <summary> 备注1 REMARK2</summary>
        [Description("备注1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 200)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string REMARK2
        {
            get { return _REMARK2; }
            set { _REMARK2 = value; }
        }

        /// <summary> 规划数量2 W_GHSL2</summary>
        [Description("规划数量2")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int W_GHSL2
        {
            get { return _W_GHSL2; }
            set { _W_GHSL2 = value; }
        }

        /// <summary> 摆放箱数1 F_BFXS2</summary>
        [Description("摆放箱数1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int F_BFXS2
        {
            get { return _F_BFXS2; }
            set { _F_BFXS2 = value; }
        }

        /// <summary> 摆放位置1 F_BFWZ2</summary>
        [Description("摆放位置1")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 9)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string F_BFWZ2
        {
            get { return _F_BFWZ2; }
            set { _F_BFWZ2 = value; }
        }

        /// <summary> 起始日期2 DATAB2</summary>
        [Description("起始日期2")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime DATAB2
        {
            get { return _DATAB2; }
            // DATAB2 and DATABI2 behave like the slot 1 dates: both default to DateTime.MinValue
            // and no order between them is kept.
            set { _DATAB2 = value; }
        }

        /// <summary> 结束日期2 DATABI2</summary>
        [Description("结束日期2")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime DATABI2
        {
            get { return _DATABI2; }
            set { _DATABI2 = value; }
        }

        /// <summary> 器具数量2 QJSL2</summary>
        [Description("器具数量2")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int QJSL2
        {
            get { return _QJSL2; }
            // Slot 2 quantity, defaulting to 0 like QJSL1.
            set { _QJSL2 = value; }
        }

        /// <summary> 托盘 TP</summary>
        [Description("托盘")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 6)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string TP
        {
            get { return _TP; }
            set { _TP = value; }
        }

        /// <summary> 托盘数量 TPSL</summary>
        [Description("托盘数量")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public int TPSL
        {
            get { return _TPSL; }
            // Pallet count; 0 both when unset and when set to zero.
            set { _TPSL = value; }
        }

        /// <summary> 供应商 LIFNR</summary>
        [Description("供应商")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 10)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string LIFNR
        {
            get { return _LIFNR; }
            set { _LIFNR = value; }
        }

        /// <summary> 上线方式 SXFS</summary>
        [Description("上线方式")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string SXFS
        {
            get { return _SXFS; }
            set { _SXFS = value; }
        }

        /// <summary> 创建日期 CREATEDATE</summary>
        [Description("创建日期")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime CREATEDATE
        {
            get { return _CREATEDATE; }
            // The grid metadata formats this date as yyyy-MM-dd, so any time of day stored here is
            // not part of that declared format.
            set { _CREATEDATE = value; }
        }

        /// <summary> 更新时间 UPDATEDATE</summary>
        [Description("更新时间")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 3)]
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.date)]               
        public DateTime UPDATEDATE
        {
            get { return _UPDATEDATE; }
            // UPDATEDATE has input metadata but no grid column; the grid-facing value is the
            // string UPDATEDATETXT below.
            set { _UPDATEDATE = value; }
        }

        /// <summary> 更新时间 UPDATEDATETXT</summary>
        [Description("更新时间")]                
        
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd")]       
        
        public string UPDATEDATETXT
        {
            get { return _UPDATEDATETXT; }
            // Returns whatever text a caller stored, which may be null even when UPDATEDATE is
            // set, because no code here derives one from the other.
            set { _UPDATEDATETXT = value; }
        }

        /// <summary> 要货地 DELIVERY_SITE</summary>
        [Description("要货地")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string DELIVERY_SITE
        {
            get { return _DELIVERY_SITE; }
            // Holds the delivery site text; its link to PLACEDISID or T_B_PLACEDISID is not kept
            // by this class.
            set { _DELIVERY_SITE = value; }
        }

        /// <summary> 工厂 WERKSNO</summary>
        [Description("工厂")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string WERKSNO
        {
            get { return _WERKSNO; }
            set { _WERKSNO = value; }
        }

        /// <summary> data element of zsite GXQJ1</summary>
        [Description("data element of zsite")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GXQJ1
        {
            get { return _GXQJ1; }
            // GXQJ1, F_REMARK11, GXQJ2 and F_REMARK21 all declare a MaxLength of 2, though the
            // setters store any length.
            set { _GXQJ1 = value; }
        }

        /// <summary> 备注 F_REMARK11</summary>
        [Description("备注")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string F_REMARK11
        {
            get { return _F_REMARK11; }
            set { _F_REMARK11 = value; }
        }

        /// <summary> data element of zsite GXQJ2</summary>
        [Description("data element of zsite")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string GXQJ2
        {
            get { return _GXQJ2; }
            set { _GXQJ2 = value; }
        }

        /// <summary> 备注 F_REMARK21</summary>
        [Description("备注")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string F_REMARK21
        {
            get { return _F_REMARK21; }
            set { _F_REMARK21 = value; }
        }

        /// <summary> 一次要货箱数 YHXS</summary>
        [Description("一次要货箱数")]                
        [HTMLInput(UpdateRead = false, required = true , MaxLength = 2)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]       
        [InputTypeAttribute(inputType = QMFrameWork.WebUI.inputType.text)]               
        public string YHXS
        {
            get { return _YHXS; }
            // Held as a string even though it names a box count, so numeric handling is left to
            // whoever reads it.
            set { _YHXS = value; }
        }

        /// <summary>
        /// GWQJ has no Description, HTMLInput or DGColumn metadata, so it carries none of the
        /// labels or limits the other properties declare.
        /// </summary>
        public string GWQJ
        {
            get
            {
                // Returns null until set, since _GWQJ has no initializer.
                return _GWQJ;
            }

            set
            {
                // Stores the value unchanged; GWQJ1 and GWQJ2 are not affected.
                _GWQJ = value;
            }
        }

        /// <summary>
        /// Also without any attribute metadata; its value is separate from PLACEDISID, and neither
        /// property reads or writes the other's field.
        /// </summary>
        public string T_B_PLACEDISID
        {
            get
            {
                return _T_B_PLACEDISID;
            }

            set
            {
                // Plain assignment, the last setter in the class; as with the others, no check or
                // side effect follows.
                _T_B_PLACEDISID = value;
            }
        }

        #endregion
    }
}
