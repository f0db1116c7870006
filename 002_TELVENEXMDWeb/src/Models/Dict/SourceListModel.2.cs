using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;
using QMFrameWork.Data.Attributes;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.ComponentModel.DataAnnotations.Schema;
using TELVENEX.MD.Web.Common;
using System.Web.Mvc.Html;
namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 货源清单表[SourceList]模型Model
    /// </summary>
    public class SourceListModel : QDGModel
    {
        /// <summary>
        /// ID主键
        /// </summary>
        [Description("ID主键")]
        [InputType(inputType.不可用输入域)]
        [DGColumn(PrimaryKey = true, Hidden = true)]
        [HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        public string SOURCELISTID { get; set; }

        /// <summary>
        /// 物料ID
        /// </summary>
        [InputType(inputType.不可用输入域)]
        [Description("零件号")]
        [HTMLInput( @required = true, MaxLength = 36, UpdateRead = false)]
        public string MATERIALID { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("零件号")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput(  MaxLength = 36, UpdateRead = false)]
        public string MATERIALNO { get; set; }

 
        /// <summary>
        /// 行号
        /// </summary>
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 4, UpdateRead = false)]
        [DGColumn(Hidden=true,frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("行号")]
        public string ZEORD { get; set; }

        /// <summary>
        /// 有效起始日期
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [Description("有效起始日期")]
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        public DateTime VDATU { get; set; }

        /// <summary>
        /// 有效起始日期（开始时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效起始日期（开始时间）")]
        public string VDATUBEGIN { get; set; }

        /// <summary>
        /// 有效起始日期（结束时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效起始日期（结束时间）")]
        public string VDATUEND { get; set; }

        /// <summary>
        /// 有效结束日期
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [Description("有效结束日期")]
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        public DateTime BDATU { get; set; }

        /// <summary>
        /// 有效结束日期（开始时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效结束日期（开始时间）")]
        public string BDATUBEGIN { get; set; }

        /// <summary>
        /// 有效结束日期（结束时间）
        /// </summary>
        [InputType(inputType.日期输入框)]
        [HTMLInput( @required = true, MaxLength = 3, UpdateRead = false)]
        [Description("有效结束日期（结束时间）")]
        public string BDATUEND { get; set; }

        /// <summary>
        /// 供应商代码
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("供应商代码")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 10, UpdateRead = false)]
        public string LIFNR { get; set; }

        /// <summary>
        /// 框架协议号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("框架协议号")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 10, UpdateRead = false)]
        public string EBELN { get; set; }

        /// <summary>
        /// 框架协议行号
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("框架协议行号")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput( @required = true, MaxLength = 5, UpdateRead = false)]
        public string EBELP { get; set; }

        /// <summary>
        /// FLGDEL
        /// </summary>
        public string FLGDEL { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建人")]
        public string CREATEUSERNAME { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [Description("创建时间")]
        public DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新人")]
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Description("更新时间")]
        public DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd")]
        [Description("更新时间")]
        public string UPDATEDATETXT { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Description("状态")]
        [InputType(inputType.不可用输入域)]
        [HTMLInput(  @required = true, MaxLength = 5, UpdateRead = false)]
        public string status { get; set; }

        /// <summary>
        /// This property carries none of the Description, DGColumn, InputType or HTMLInput
        /// attributes the other members use to define grid columns and form inputs. The same goes
        /// for HidMATERIALNO and MATERIALNAME below it. Any column or input setting it needs would
        /// have to be added through those attributes, as on the members above.
        /// </summary>
        public string HidMATHU { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        public string HidMATERIALNO { get; set; }
        /// <summary>
        /// 物料名称
        /// </summary>
        public string MATERIALNAME { get; set; }
    }
}
