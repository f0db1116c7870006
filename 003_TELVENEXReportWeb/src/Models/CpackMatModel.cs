/*
 * Describes one row of a packaging-conversion material request as string properties, each tagged
 * with attributes that give a label, an input kind, input limits and a data-grid column layout.
 * The class derives from QDGModel and adds no behaviour, so its meaning lies in the attribute
 * values that code reading them acts on. Many items come as an ID, a code and a name. The ID and
 * name are hidden in the grid and the code is shown, so users see codes while the IDs stay in the
 * row data.
 */
using System.Web;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// Every property is a plain auto-property with no checks in code. The required and MaxLength
    /// rules exist only as HTMLInput values, so enforcing them depends on whatever reads those
    /// attributes.
    /// </summary>
    public class CpackMatModel : QDGModel
    { 
        /// <summary>
        /// Sets nothing, so every property starts as null until it is bound or assigned.
        /// </summary>
        public CpackMatModel()
        {
        }
        /// <summary>
        /// The only property marked PrimaryKey, so it identifies a row in the grid. It is hidden
        /// both as an input and as a column. frozenColumns is true only here, on WERKSID and on
        /// WERKSNO, and false on every later property.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("要料ID")]
        [InputType(inputType.hidden)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, PrimaryKey = true, Hidden = true)]
        public string CPREQUESTID
        {
            get;

            set;

        }
        /// <summary>
        /// Hidden ID that goes with the visible WERKSNO code below. Its MaxLength of 36 matches
        /// CPREQUESTID's.
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.hidden)]
        [Description("工厂ID")]
        public string WERKSID
        {
            get;

            set;

        }
        /// <summary>
        /// Of the three frozen columns, only this factory code has Hidden = false, so it is the one
        /// frozen column a user sees.
        /// </summary>
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string WERKSNO
        {
            get;

            set;

        }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [Description("工厂名称")]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        public string WERKSNAME
        {
            get;

            set;

        }
        /// <summary>
        /// Hidden ID that goes with OLDCORPCODE, the visible original packaging warehouse code.
        /// </summary>
        [Description("原仓库ID")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(inputType.text)]
        public string OLDCOPRID
        {
            get;

            set;

        }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("原包装仓库")]
        public string OLDCORPCODE
        {
            get;

            set;

        }
        [Description("原包装仓库名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputType(inputType.text)]
        public string OLDCORPNAME
        {
            get;

            set;

        }
        /// <summary>
        /// The part number has the only 150-wide column; all other columns are 100 wide. Its
        /// MaxLength of 18 is the largest of any visible field.
        /// </summary>
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 150, DataAlign = DataAlign.center, Hidden = false)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public string MATERIALNO
        {
            get;

            set;

        }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [Description("零件名称")]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        public string MATERIALNAME
        {
            get;

            set;

        }
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("零件ID")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string MATERIALID
        {
            get;

            set;

        }
        /// <summary>
        /// This type and FPACKAGETYPE below are both visible, so the grid shows the two package
        /// types side by side with the same width and alignment.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [Description("包装型号")]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        public string WPACKAGETYPE
        {
            get;

            set;

        }
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("F包装型号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(inputType.text)]
        public string FPACKAGETYPE
        {
            get;

            set;

        }
        /// <summary>
        /// The quantity is held as a string, so any numeric conversion or range check happens
        /// outside this class.
        /// </summary>
        [InputType(inputType.text)]
        [Description("数量")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        public string MATCOUNT
        {
            get;

            set;

        }
        /// <summary>
        /// The only property that sets JsonUtl, a route under /Dict whose path refers to a
        /// combo-box data source for packing stations. It is hidden as an input and as a column.
        /// CPACKPLACENO below has the same label and is the visible column.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCpackPlaceList2ComBoxDataSource")]
        [Description("转换包装台")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputType(inputType.hidden)]
        public string CPACKPLACEID
        {
            get;

            set;

        }
        /// <summary>
        /// Shares its Description with CPACKPLACEID, so both map to one caption. This code is the
        /// one shown in the grid.
        /// </summary>
        [Description("转换包装台")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public string CPACKPLACENO
        {
            get;

            set;

        }
        /// <summary>
        /// Hidden station name that completes the ID, code and name trio with the two properties
        /// above.
        /// </summary>
        [Description("转换包装台名称")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        public string CPACKPLACENAME
        {
            get;

            set;

        }
        /// <summary>
        /// Hidden route ID that goes with the visible LINENO code further down.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("路线ID")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(inputType.text)]
        public string LINEID
        {
            get;

            set;

        }
        /// <summary>
        /// Visible stocking area code. Unlike the other location fields, it has no ID property next
        /// to it in this model.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("备货区域")]
        [InputType(inputType.text)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string PREPARECORPCODE
        {
            get;

            set;

        }
        /// <summary>
        /// The route code allows only 3 characters, the smallest MaxLength in the model.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [InputType(inputType.text)]
        [Description("所属路线")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        public string LINENO
        {
            get;

            set;

        }
        /// <summary>
        /// The only property with no attributes. It gets no label, input settings or grid column
        /// from them and only holds data.
        /// </summary>
        public string LINENAME
        {
            get;

            set;

        }
        [Description("要货库区")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(inputType.text)]
        public string REQUESTCORPCODE
        {
            get;

            set;

        }
        /// <summary>
        /// Hidden ID that goes with the visible REQUESTCORPCODE above.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [InputType(inputType.text)]
        [Description("要货库区ID")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public string REQUESTCORPID
        {
            get;

            set;

        }
        /// <summary>
        /// Hidden ID that goes with the visible OLDBINNO below, the original packaging bin.
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("原库位ID")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(inputType.text)]
        public string OLDBINID
        {
            get;

            set;

        }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(inputType.text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [Description("原包装库位")]
        public string OLDBINNO
        {
            get;

            set;

        }
        /// <summary>
        /// The request time is stored as a string, not a date type, so its format is whatever text
        /// is assigned to it.
        /// </summary>
        [Description("要料时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(inputType.text)]
        public string REQUESTTIME
        {
            get;

            set;

        }
    }
}
