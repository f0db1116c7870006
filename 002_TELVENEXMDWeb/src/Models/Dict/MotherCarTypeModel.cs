/*
 * Describes one MotherCarType record for the framework's data grid and edit form. The attributes
 * on each property set its grid column (width, alignment, sorting, freezing, date format, hiding)
 * and its input control, length limit and required flag. MOTHERCARTYPEID is the hidden primary
 * key, yet it is edited as a single-choice combo box filled from
 * /Dict/GetMotherCarComBoxDataSource, up to 36 characters. MOTHERCARTYPENO uses the NOCHS custom
 * type, allows 20 characters and is marked UpdateRead. FLGDEL, CREATEDATE and UPDATEUSER are
 * hidden inputs, while CREATEUSER and UPDATEDATE render as text boxes.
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
   /// Inherits from QDGModel. Both DateTime columns display as yyyy-MM-dd HH:mm:ss, centered with
   /// width 130, and MOTHERCARTYPECONTENT is the only field not marked required.
   /// </summary>
   public class MotherCarTypeModel : QDGModel
   {
      /// <summary>
      /// 母车型号类型ID
      /// </summary>
      [DGColumn(Hidden = true, PrimaryKey = true)]
      [Description("母车")]
      [HTMLInput(JsonUtl = "/Dict/GetMotherCarComBoxDataSource", MaxLength = 36, UpdateRead = false, multiple = false, @required = true)]
      [InputType(inputType.ComboBox)]
      public String MOTHERCARTYPEID { get; set; }

      /// <summary>
      /// 母车型号
      /// </summary>
      [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.Left, Sortable = true)]
      [Description("母车型号")]
      [HTMLInput(CustomType = "NOCHS", MaxLength = 20, UpdateRead = true, @required = true)]
      [InputType(inputType.TextBox)]
      public String MOTHERCARTYPENO { get; set; }

      /// <summary>
      /// 型号描述
      /// </summary>
      [DGColumn(frozenColumns = true, Width = 300, DataAlign = DataAlign.Left, Sortable = true)]
      [Description("型号描述")]
      [HTMLInput(MaxLength = 200, UpdateRead = false, @required = false, Width = 150, Height = 50)]
      [InputType(inputType.TextArea)]
      public String MOTHERCARTYPECONTENT { get; set; }

      /// <summary>
      /// 删除标识
      /// </summary>
      [DGColumn(frozenColumns = true, Width = 100, DataAlign = DataAlign.Left, Sortable = true, Hidden = true)]
      [Description("删除标识")]
      [HTMLInput(MaxLength = 1, UpdateRead = false, @required = true)]
      [InputType(inputType.Hidden)]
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
      /// 创建日期
      /// </summary>
      [DGColumn(FormatDate = "yyyy-MM-dd HH:mm:ss", frozenColumns = false, Width = 130, DataAlign = DataAlign.Center, Sortable = true)]
      [Description("创建日期")]
      [HTMLInput(MaxLength = 7, UpdateRead = false, @required = true)]
      [InputType(inputType.Hidden)]
      public DateTime CREATEDATE { get; set; }

      /// <summary>
      /// 更新人
      /// </summary>
      [DGColumn(frozenColumns = false, Width = 100, DataAlign = DataAlign.Left, Sortable = true)]
      [Description("更新人")]
      [HTMLInput(MaxLength = 36, UpdateRead = false, @required = true)]
      [InputType(inputType.Hidden)]
      public String UPDATEUSER { get; set; }

      /// <summary>
      /// 更新日期
      /// </summary>
      [DGColumn(FormatDate = "yyyy-MM-dd HH:mm:ss", frozenColumns = false, Width = 130, DataAlign = DataAlign.Center, Sortable = true)]
      [Description("更新日期")]
      [HTMLInput(MaxLength = 7, UpdateRead = false, @required = true)]
      [InputType(inputType.TextBox)]
      public DateTime UPDATEDATE { get; set; }

   }
}
