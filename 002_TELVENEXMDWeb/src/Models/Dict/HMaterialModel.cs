using QMFrameWork.WebUI.Attribute;
using System;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Form and grid model for in-house made parts. Attributes drive input fields, combo-box
    /// sources and grid columns. HMATERIALID is the hidden primary key; MATERIALNO, UTENSILNO,
    /// CONTENT and SENDPLACENO are frozen grid columns. Properties without a DGColumn attribute,
    /// such as MATERIALID, CORPID and the audit user ids, have no grid column. In the grid they are
    /// shown through their number or name counterparts. CONTENT is an int limited to three digits
    /// by MaxLength = 3, so a container capacity from 0 to 999 fits. Both date columns use
    /// FormatDate "yyyy-MM-dd HH:mm:ss", the 24-hour clock. Among the visible columns, only UTENSILNO has UpdateRead = true.
    /// </summary>
    public class HMaterialModel: System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 自制件零件
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("自制件零件"), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        public string HMATERIALID { get; set; }

		/// <summary>
		/// 零件
		/// </summary>
		[Description("零件号")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false, JsonUtl = "/Dict/GetMaterialComBoxDataSource")]
        public string MATERIALID { get; set; }

		/// <summary>
		/// 零件号
		/// </summary>
		[Description("零件号")]
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 18, UpdateRead = false, JsonUtl = "/Dict/GetMaterialByIdComBoxDataSource?werksID=1")]
        [DGColumn(frozenColumns = true, DataAlign = DataAlign.left, Sortable = true, Width = 100)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 零件名称
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 50, UpdateRead = false)]
        [Description("零件名称")]
        public string MATERIALNAME { get; set; }

		/// <summary>
		/// 包装件
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 6, UpdateRead = true)]
        [DGColumn(frozenColumns = true, DataAlign = DataAlign.left, Sortable = true, Width = 100)]
        [Description("器具")]
        public string UTENSILNO { get; set; }

		/// <summary>
		/// 包装件容量
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(CustomType = "number", @required = true, MaxLength = 3, UpdateRead = false)]
		[DGColumn(frozenColumns = true, DataAlign = DataAlign.left, Sortable = false, Width = 100)]
		[Description("器具容量")]
		public int CONTENT { get; set; }

		/// <summary>
		/// 发货地
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(CustomType = "NOCHS", @required = true, MaxLength = 6, UpdateRead = false, JsonUtl = "/Dict/GetSendPlaceComBoxDataSource")]
		[DGColumn(frozenColumns = true, DataAlign = DataAlign.left, Sortable = true, Width = 100)]
		[Description("发货地")]
		public string SENDPLACENO { get; set; }

		/// <summary>
		/// 工厂
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 50, UpdateRead = false)]
		[DGColumn(frozenColumns = false, DataAlign = DataAlign.left, Sortable = true, Width = 100)]
		[Description("工厂")]
		public string WERKSNO { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [Description("仓库")]
        public string CORPID { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 50, UpdateRead = false)]
        [Description("仓库名称")]
        public string CORPNAME { get; set; }


		/// <summary>
		/// 仓库
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 4, UpdateRead = false, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
		[DGColumn(frozenColumns = false, DataAlign = DataAlign.left, Sortable = true, Width = 100)]
		[Description("仓库")]
		public string CORPCODE { get; set; }

		/// <summary>
		/// 发货地
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false, JsonUtl = "/Dict/GetSendPlaceComBoxDataSource")]
		[Description("发货地")]
		public string SENDPLACEID { get; set; }

		/// <summary>
		/// 发货地名称
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 50, UpdateRead = false)]
		[Description("发货地名称")]
		public string SENDPLACENAME { get; set; }

		/// <summary>
		/// 器具
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false, JsonUtl = "/Dict/GetUtenSilComBoxDataSource")]
		[Description("器具")]
		public string UTENSILID { get; set; }


		/// <summary>
		/// 器具名称
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 50, UpdateRead = false)]
		[Description("器具名称")]
		public string UTENSILNAME { get; set; }

		/// <summary>
		/// 说明
		/// </summary>
		[InputTypeAttribute(QMFrameWork.WebUI.inputType.TextArea), HTMLInput(@required = false, MaxLength = 250, UpdateRead = false, Height = 50, Width = 150)]
        [DGColumn(frozenColumns = false, DataAlign = DataAlign.left, Sortable = false, Width = 150, DisplayLength = 8)]
        [Description("备注")]
        public string REMARK { get; set; }

        /// <summary>
        /// 删除标识
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = false, MaxLength = 1, UpdateRead = false)]
        [Description("删除标识")]
        public string FLGDEL { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        [Description("创建人")]
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        [DGColumn(frozenColumns = false, DataAlign = DataAlign.left, Sortable = false, Width = 100)]
        [Description("创建人")]
        public string CREATEUSERNAME { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 7, UpdateRead = false)]
        [Description("创建时间"), DGColumn(frozenColumns = false, DataAlign = DataAlign.center, Sortable = false, Width = 130, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        [Description("更新人")]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        [DGColumn(frozenColumns = false, DataAlign = DataAlign.left, Sortable = false, Width = 100)]
        [Description("更新人")]
        public string UPDATEUSERNAME { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 7, UpdateRead = false)]
        [Description("更新时间"), DGColumn(frozenColumns = false, DataAlign = DataAlign.center, Sortable = false, Width = 130, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// Has no attributes, so no input field or grid column is generated for it. It only carries
        /// a value through model binding.
        /// </summary>
        public string HidMATHU { get; set; }

        /// <summary>
        /// Has no attributes, like HidMATHU. It is separate from MATERIALNO, so it can hold a
        /// second part number alongside the one being edited.
        /// </summary>
        public string HidMATERIALNO { get; set; }
    }
}
