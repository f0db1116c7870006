/*
 * Describes one stock record of a part at a plant and storage location as a plain data class,
 * holding each column in an auto-property with no logic of its own. Each property carries the
 * framework's Description, InputType, HTMLInput and DGColumn attributes, whose arguments set its
 * caption, input kind, required flag, length limit and grid column layout. Ids such as CREATEUSER
 * are paired with name properties such as CREATEUSERNAME, so the form carries the hidden id while
 * the grid column shows the name.
 */
using QMFrameWork.WebUI;
using System;
using System.Web;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Derives from QDGModel and adds only properties. Until they are set, the string values are
    /// null and the two dates are DateTime.MinValue.
    /// </summary>
    public class CKDStockModel : QDGModel
    {
        #region 属性
        /// <summary>
        /// ID主键
        /// </summary>
        [InputType(inputType.Text)]
        [Description("ID主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        public String CKDSTOCKID
        {
            // Hidden in the grid and marked as the primary key. Its 36-character limit matches
            // MATERIALID and the user ids.
            set;
            get;
        }
        /// <summary>
        /// 零件ID
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.mulitSelect)]
        [Description("零件")]
        public String MATERIALID
        {
            // Chosen through a multi-select input and given no DGColumn, so the part id travels
            // with the record while MATERIALNO is the grid column shown for the part.
            set;
            get;
        }
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public String MATERIALNO
        {
            set;
            get;
        }

        /// <summary>
        /// Unlike its neighbours it has no attributes, so this class gives it no caption, input
        /// rule or grid settings.
        /// </summary>
        public String MATERIALNAME
        {
            set;
            get;
        }
        /// <summary>
        /// 工厂编码
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 10)]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        public String WERKSNO
        {
            set;
            get;
        }
        /// <summary>
        /// 存储位置
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("存储位置")]
        public String LGORT
        {
            // LGORT and CLABS are the only columns here declared with frozenColumns = true; the
            // part number and plant are not.
            set;
            get;
        }
        /// <summary>
        /// 数量
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("数量")]
        public String CLABS
        {
            // The quantity is a string, so this class does nothing to keep out non-digit text.
            // With MaxLength 4 it holds at most four characters, for example "9999".
            set;
            get;
        }
        /// <summary>
        /// 剩余数量
        /// </summary>
        [HTMLInput(UpdateRead = false, MaxLength = 4)]
        [InputType(inputType.Text)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("剩余数量")]
        public String MENGE
        {
            // Remaining quantity has the same four-character string form as CLABS, so any sum or
            // difference of the two needs a parse first.
            set;
            get;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.Hidden)]
        [Description("创建人")]
        public String CREATEUSER
        {
            // Required but declared as a Hidden input with no grid column; CREATEUSERNAME supplies
            // the name shown in the grid.
            set;
            get;
        }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        [Description("创建人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public String CREATEUSERNAME
        {
            set;
            get;
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [InputType(inputType.Hidden)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd", Hidden = true)]
        [Description("创建日期")]
        public DateTime CREATEDATE
        {
            // A non-nullable DateTime, so an unset value is DateTime.MinValue; its grid column is
            // declared Hidden with a date-only format.
            set;
            get;
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.Hidden)]
        [Description("更新人")]
        public String UPDATEUSER
        {
            set;
            get;
        }
        /// <summary>
        /// 更新人姓名
        /// </summary>
        [Description("更新人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public String UPDATEUSERNAME
        {
            set;
            get;
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        [InputType(inputType.Hidden)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd", Hidden = true)]
        [Description("更新时间")]
        public DateTime UPDATEDATE
        { set; get; }
        #endregion
    }
}
