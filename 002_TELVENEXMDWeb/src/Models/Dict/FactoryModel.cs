/*
 * Declares the factory record as a QDGModel subclass whose properties carry only attribute
 * metadata and no logic. Description supplies a label. DGColumn sets grid column traits such as
 * hidden, primary key, frozen, sortable, width, alignment and date format. InputType and HTMLInput
 * set the input kind, required flag, maximum length and combobox data URL for each field.
 */
using System;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 工厂模型
    /// </summary>
    public class FactoryModel : QDGModel
    {
        /// <summary>
        /// 工厂ID
        /// </summary>
        [Description("工厂")]
        [DGColumn(Hidden=true, PrimaryKey = true)]
        [InputType(QMFrameWork.WebUI.inputType.DATETIME)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string WerksId
        {
            // Hidden primary-key column; required and at most 36 characters.
            get;
            set;
        }

        /// <summary>
        /// 工厂代码
        /// </summary>
        [Description("工厂")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 4, CustomType = "NOCHS" )]
        public string WerksNo
        {
            // Frozen grid column limited to 4 characters. Like UpdateDate, it has UpdateRead set
            // to true, while every other field here sets it false.
            get;
            set;
        }

        /// <summary>
        /// 生产基地
        /// </summary>
        [Description("生产基地")]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.center )]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 15,JsonUtl=@"/Dict/GetFixedComboxSource?kind=ProductionBase")]
        public string ProductionBase
        {
            // Combobox whose options come from the JsonUtl endpoint with kind=ProductionBase; the
            // stored value is capped at 15 characters.
            get;
            set;
        }

        /// <summary>
        /// 工厂名称
        /// </summary>
        [Description("工厂名称")]
        [DGColumn(Sortable = true , Width = 160 , DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string WerksName
        {
            // Widest column here at 160, with a 50-character limit.
            get;
            set;
        }

        /// <summary>
        /// 储存地点
        /// </summary>
        [Description("R3Location")]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, CustomType = "NOCHS")]
        public string StorageNo
        {
            // Has no DGColumn attribute, so only label and input metadata are declared for it. It
            // shares the 4-character limit and "NOCHS" custom type with WerksNo.
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        [Description(" 备注")]
        [DGColumn(Sortable = true,  Width = 150 , DataAlign = DataAlign.center )]
        [InputType(QMFrameWork.WebUI.inputType.TEXTAREA)]
        [HTMLInput(UpdateRead = false, MaxLength = 250, Width = 150, Height = 50)]
        public string Remark
        {
            // Unlike the identifying fields, it is not required; the text area is declared as 150
            // by 50.
            get;
            set;
        }


        /// <summary>
        /// 创建人
        /// </summary>
        [Description(" 创建人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false ,MaxLength = 36)]
        public string CreateUser
        {
            // Optional input capped at 36 characters.
            get;
            set;
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        [Description("创建日期")]
        [DGColumn(frozenColumns = false, Sortable = true, DataAlign = DataAlign.right, FormatDate = @"yyyy-MM-dd HH:mm:ss")]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, MaxLength = 100)]
        public DateTime CreateDate
        {
            // Being a non-nullable DateTime, an unset value is DateTime.MinValue rather than null.
            // The grid formats it with the yyyy-MM-dd HH:mm:ss pattern.
            get;
            set;
        }

        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, MaxLength = 36)]
        public string UPDATEUSER
        {
            // Optional input capped at 36 characters, like CreateUser.
            get;
            set;
        }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Description("更新日期")]
        [DGColumn(frozenColumns = false, Sortable = true, DataAlign = DataAlign.right, FormatDate = @"yyyy-MM-dd HH:mm:ss")]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = true, MaxLength = 100)]
        public DateTime UpdateDate
        {
            // Uses the same grid date format and right alignment as CreateDate.
            get;
            set;
        }
        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [DGColumn(Hidden = true)]
        public string FlgDel
        {
            // Required single-character value kept in a hidden grid column.
            get;
            set;
        }
    }
}
