/*
 * Holds one detail row of a form as plain string properties. Each property carries attributes that
 * set its grid column (frozen, sortable, width, alignment, hidden) and its edit input (required,
 * maximum length, UpdateRead, input type). The class has no logic of its own; its behaviour comes
 * from the QDGModel base and from code that reads these attributes. All values, counts and times
 * included, are Strings, so any parsing or numeric formatting must happen where the values are
 * produced or consumed.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Web;

namespace TELVENEX.PLP.Web.Models.Print
{
    /// <summary>
    /// Fourteen properties are declared; five are shown in the grid and nine are hidden, though the
    /// hidden ones still travel with each row.
    /// </summary>
    public class RepSendFormDetailModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 备货单流水号
        /// </summary> 
        [DGColumn(frozenColumns = true, PrimaryKey = true, Sortable = true, Width = 150, DataAlign = DataAlign.left, Hidden = true)]
        [Description("备货单流水号")]
        [HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        [InputTypeAttribute(inputType.text)]
        public String FORMINDEX
        {
            // This is the only property with PrimaryKey = true, so renaming or removing it changes
            // which value identifies a row. It is frozen and sortable but hidden.
            get;
            set;
        }


        /// <summary>
        /// 路线
        /// </summary>  
        [HTMLInput(MaxLength = 10, @required = true, UpdateRead = false)]
        [Description("路线")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [InputTypeAttribute(inputType.text)]
        public String LINENO
        {
            // This property allows up to 10 characters, which is longer than the 4 used by most
            // text inputs here.
            get;
            set;
        }


        /// <summary>
        /// 提交时间
        /// </summary> 
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(MaxLength = 4, UpdateRead = false, @required = true)]
        [Description("提交时间")]
        [InputTypeAttribute(inputType.text)]
        public String SUBMIDATE
        {
            // The submit time is kept as text, so sorting on this column compares strings rather
            // than dates.
            get;
            set;
        }

        /// <summary>
        /// 要货人ID
        /// </summary> 
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [HTMLInput(@required = true, MaxLength = 0, UpdateRead = false)]
        [Description("要货人")]
        [InputTypeAttribute(inputType.text)]
        public String REQUESTUSERNO
        {
            // The hidden ID pairs with REQUESTUSER below; both are frozen and hidden.
            get;
            set;
        }


        /// <summary>
        /// 要货人
        /// </summary> 
        [HTMLInput(@required = true, MaxLength = 0, UpdateRead = false)]
        [Description("要货人")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [InputTypeAttribute(inputType.text)]
        public String REQUESTUSER
        {
            get;
            set;
        }

        /// <summary>
        /// 零件号
        /// </summary> 
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [Description("零件号")]
        [HTMLInput(MaxLength = 4, UpdateRead = false, @required = true)]
        [InputTypeAttribute(inputType.text)]
        public String MATERIALNO
        {
            // Among the visible columns, this is the only one with frozenColumns = true.
            get;
            set;
        }

        /// <summary>
        /// 零件ID
        /// </summary> 
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 4)]
        [Description("零件ID")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [InputTypeAttribute(inputType.text)]
        public String MATERIALID
        {
            // The hidden ID pairs with the visible MATERIALNO above.
            get;
            set;
        }


        #region 工厂ID
        /// <summary>
        /// 工厂ID
        /// </summary> 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [HTMLInput(MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource", @required = true, UpdateRead = false)]
        [Description("工厂ID")]
        [InputTypeAttribute(inputType.select)]
        public String WERKSID
        {
            // This is the only select-type input. Its options come from the path given in JsonUtl,
            // and its MaxLength of 36 differs from the 4 set on its visible partner WERKSNO.
            get;
            set;
        }

        /// <summary>
        /// 工厂
        /// </summary> 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [HTMLInput(MaxLength = 4, UpdateRead = false, @required = true)]
        [Description("工厂")]
        [InputTypeAttribute(inputType.text)]
        public String WERKSNO
        {
            // This is the visible counterpart of WERKSID.
            get;
            set;
        }
        #endregion


        /// <summary>
        /// 数量
        /// </summary> 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = false)]
        [Description("数量")]
        [HTMLInput(MaxLength = 4, UpdateRead = false, @required = true)]
        [InputTypeAttribute(inputType.text)]
        public String MATCOUNT
        {
            // The quantity is right-aligned like a number but stored as a String, so a value such
            // as "10" sorts before "9" if compared as text.
            get;
            set;
        }

        /// <summary>
        /// 工位ID
        /// </summary> 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("工位ID")]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 4)]
        [InputTypeAttribute(inputType.text)]
        public String WORKSTATID
        {
            // The hidden ID is centre-aligned, unlike its visible partner WORKSTATIONNO, which is
            // left-aligned.
            get;
            set;
        }

        /// <summary>
        /// 工位
        /// </summary> 
        [HTMLInput(MaxLength = 4, UpdateRead = false, @required = true)]
        [Description("工位")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = false)]
        [InputTypeAttribute(inputType.text)]
        public String WORKSTATIONNO
        {
            // This is the visible counterpart of WORKSTATID.
            get;
            set;
        }


        /// <summary>
        /// 要货时间
        /// </summary> 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, MaxLength = 4, @required = true)]
        [Description("要货时间")]
        [InputTypeAttribute(inputType.text)]
        public String REQUESTDATE
        {
            // The request time is visible, centre-aligned and 150 wide, and it is held as text
            // like SUBMIDATE.
            get;
            set;
        }

        /// <summary>
        /// 标签数量
        /// </summary> 
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = true)]
        [Description("标签数量")]
        [HTMLInput(UpdateRead = false)]
        [InputTypeAttribute(inputType.text)]
        public String LABELQTY
        {
            // This is the only property whose HTMLInput sets neither required nor MaxLength. It is
            // frozen, right-aligned and hidden.
            get;
            set;
        }
    }
}
