/*
 * Defines the view model for a grid-and-form page whose records link a part, a plant, a supplier,
 * a month and a validity date range. Attributes on each property set its grid column (DGColumn)
 * and its edit input (HTMLInput, InputType). Dates appear twice: DateTime properties serve as date
 * inputs, and string TXT properties carry the formatted grid text. The month is a select whose
 * options come from /Zspqa/GetMonthList. Properties with no attributes have no column or input
 * setup of their own.
 */
using System;
using System.Linq;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Inherits the grid plumbing from QDGModel, and each property's attributes configure its grid
    /// column and input.
    /// </summary>
    public class ZspqaModel : QDGModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Description("")]        
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        [InputType(inputType.Text)]
        public string ZSPQAID { get; set; }

        /// <summary>
        /// QUOTAID is a second hidden PrimaryKey column beside ZSPQAID, and it is posted as a
        /// hidden input.
        /// </summary>
        [Description("")]        
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        [InputType(inputType.HiddenInput)]
        public string QUOTAID { get; set; }

        /// <summary>
        /// MATERIALID is a required text input with no grid column, while the grid shows
        /// MATERIALNO.
        /// </summary>
        [Description("零件")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        [InputType(inputType.Text)]
        public string MATERIALID { get; set; }

        /// <summary>
        /// MATERIALNOTXT has no attributes, so no column or input is configured for it.
        /// </summary>
        public string MATERIALNOTXT { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 工厂编号
        /// </summary>
        [Description("工厂编号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 5)]
        public string WERKSNO { get; set; }

        /// <summary>
        /// LIFNR is a required supplier-code text input capped at 10 characters, shown in a
        /// sortable column.
        /// </summary>
        [Description("供应商代码")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.Text)]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 10)]
        public string LIFNR { get; set; }

        /// <summary>
        /// 月份
        /// </summary>
        [Description("月份")]
        [HTMLInput(JsonUtl = "/Zspqa/GetMonthList", UpdateRead = false, MaxLength = 6, Width = 100)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [InputType(inputType.Select)]
        public string MONTH { get; set; }

        /// <summary>
        /// BDATUBYQUTAO is a required string hidden input, kept apart from the BDATU date input
        /// below.
        /// </summary>
        [Description("有效截止日期")]
        [InputType(inputType.HiddenInput)]
        [HTMLInput( required = true, UpdateRead = false, MaxLength = 36)]
        public string BDATUBYQUTAO { get; set; }

        /// <summary>
        /// VDATUBYQUTAO is the hidden string counterpart of the VDATU start-date input.
        /// </summary>
        [Description("有效起始日期")]
        [InputType(inputType.HiddenInput)]
        [HTMLInput( required = true, UpdateRead = false, MaxLength = 36)]
        public string VDATUBYQUTAO { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>
        [Description("有效起始日期")]
        [HTMLInput( required = false, UpdateRead = false, MaxLength = 3)]
        [InputType(inputType.Date)]
        public DateTime VDATU { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>
        [Description("有效起始日期")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        public string VDATUTXT { get; set; }

        /// <summary>
        /// 截止日期
        /// </summary>
        [Description("有效截止日期")]
        [HTMLInput( required = false, UpdateRead = false, MaxLength = 3)]
        [InputType(inputType.Date)]
        public DateTime BDATU { get; set; }

        /// <summary>
        /// 截止日期
        /// </summary>
        [Description("有效截止日期")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        public string BDATUTXT { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        [InputType(inputType.Text)]
        public string CREATEUSER {get;set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string CREATEUSERNAME { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [Description("创建日期")]
        [HTMLInput( required = true, UpdateRead = false, MaxLength = 3)]
        [InputType(inputType.Date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        public DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [HTMLInput(required = true, UpdateRead = false, MaxLength = 36)]
        [InputType(inputType.Text)]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Description("更新日期")]
        [HTMLInput( required = true, UpdateRead = false, MaxLength = 3)]
        [InputType(inputType.Date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        public DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// FLGDEL has a label but no column or input attribute.
        /// </summary>
        [Description("删除标识")]
        public string FLGDEL { get; set; }

        /// <summary>
        /// MATERIALNAME has no attributes at all.
        /// </summary>
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// WERKSID has no attributes at all; its counterpart WERKSNO is the required plant input,
        /// capped at 5 characters.
        /// </summary>
        public string WERKSID { get; set; }
        public string WERKSNAME { get; set; }

        /// <summary>
        /// HidMATHU and HidMATERIALNO have no attributes, so any input for them must be defined
        /// elsewhere than on this model.
        /// </summary>
        public string HidMATHU { get; set; }
        public string HidMATERIALNO { get; set; }
    }
}
