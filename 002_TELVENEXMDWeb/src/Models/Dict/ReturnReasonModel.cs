/*
 * Describes one ReturnReason record for the framework's data grid and edit form, with attributes
 * giving each property's column layout and input control. REASONID is the hidden primary key,
 * entered as a required text box of up to 36 characters with an empty description. REASONNO uses
 * the NOCHS custom type, is limited to 6 characters and is marked UpdateRead. REASONDESC is a text
 * area of up to 50 characters whose grid column has DisplayLength 20. FLGDEL carries no DGColumn
 * attribute, unlike the other properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Extended;
using QMFrameWork.WebUI;


namespace TELVENEX.MD.Web.Models.Dict
{
   /// <summary>
   /// Inherits from QDGModel. Both DateTime columns display as yyyy-MM-dd HH:mm:ss with width 130,
   /// every field is marked required, and each input is a text box except the REASONDESC text area.
   /// </summary>
   public class ReturnReasonModel : QDGModel
   {
      /// <summary>
      /// 退货原因ID
      /// </summary>
      [DGColumn(Hidden = true, PrimaryKey = true)]
      [Description("")]
      [HTMLInput(MaxLength = 36, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public String REASONID { get; set; }

      /// <summary>
      /// 退货原因
      /// </summary>
      [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.Left, Sortable = true)]
      [Description("退货原因")]
      [HTMLInput(CustomType = "NOCHS", MaxLength = 6, UpdateRead = true, @required = true)]
      [InputType(inputType.TextBox)]
      public String REASONNO { get; set; }

      /// <summary>
      /// 退货原因描述
      /// </summary>
      [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.Left, Sortable = true, DisplayLength = 20)]
      [Description("退货原因描述")]
      [HTMLInput(MaxLength = 50, UpdateRead = false, @required = true, Width = 150, Height = 50)]
      [InputType(inputType.TextArea)]
      public String REASONDESC { get; set; }

      /// <summary>
      /// 删除标识
      /// </summary>
      [Description("删除标识")]
      [HTMLInput(MaxLength = 1, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public String FLGDEL { get; set; }

      /// <summary>
      /// 创建人
      /// </summary>
      [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.Left, Sortable = true)]
      [Description("创建人")]
      [HTMLInput(MaxLength = 36, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public String CREATEUSER { get; set; }

      /// <summary>
      /// 创建时间
      /// </summary>
      [DGColumn(FormatDate = "yyyy-MM-dd HH:mm:ss", frozenColumns = false, Width = 130, DataAlign = DataAlign.Center, Sortable = true)]
      [Description("创建时间")]
      [HTMLInput(MaxLength = 7, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public DateTime CREATEDATE { get; set; }

      /// <summary>
      /// 更新人
      /// </summary>
      [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.Left, Sortable = true)]
      [Description("更新人")]
      [HTMLInput(MaxLength = 36, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public String UPDATEUSER { get; set; }

      /// <summary>
      /// 更新时间
      /// </summary>
      [DGColumn(FormatDate = "yyyy-MM-dd HH:mm:ss", frozenColumns = false, Width = 130, DataAlign = DataAlign.Center, Sortable = true)]
      [Description("更新时间")]
      [HTMLInput(MaxLength = 7, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public DateTime UPDATEDATE { get; set; }

   }
}
