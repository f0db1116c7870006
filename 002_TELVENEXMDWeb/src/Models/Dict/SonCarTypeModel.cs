using QMFrameWork.WebUI.Attribute;
using System;
using QMFrameWork.WebUI;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Form and grid model for vehicle sub-types. SONCARTYPEID is a hidden primary key but is
    /// rendered as a combo box fed from /Dict/GetSonCarComBoxDataSource with multiple = false, so
    /// only one value can be chosen. SONCARTYPENO is the only field with UpdateRead = true. It is
    /// restricted by CustomType "NOCHS" and a MaxLength of 20. FLGDEL, CREATEDATE and UPDATEUSER
    /// are Hidden inputs that are still marked required. Their values must therefore be filled in
    /// without user input for a required check to pass. FLGDEL also has Hidden = true on its grid
    /// column. The two date columns format with HH, the 24-hour clock.
    /// </summary>
    public class SonCarTypeModel: System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 子车型
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.ComBox), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false, JsonUtl = "/Dict/GetSonCarComBoxDataSource", multiple = false)]
        [Description("子车")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        public string SONCARTYPEID { get; set; }

        /// <summary>
        /// 子车型号
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 20, UpdateRead = true, CustomType = "NOCHS")]
        [DGColumn(frozenColumns = true, Sortable = true, Width =100, DataAlign = DataAlign.left)]
        [Description("子车型号")]
        public string SONCARTYPENO { get; set; }

        /// <summary>
        /// 子车描述
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.TextArea), HTMLInput(@required = false, MaxLength = 200, Height = 50, Width = 150, UpdateRead = false)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 300, DataAlign = DataAlign.left)]
        [Description("型号描述")]
        public string SONCARTYPECONTENT { get; set; }

        /// <summary>
        /// 删除标识
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Hidden), HTMLInput(@required = true, MaxLength = 1, UpdateRead = false)]
        [DGColumn(Hidden = true, frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [Description("删除标识")]
        public string FLGDEL { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建人")]
        public string CREATEUSER { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Hidden), HTMLInput(@required = true, MaxLength = 7, UpdateRead = false)]
        [Description("创建日期"), DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Hidden), HTMLInput(@required = true, MaxLength = 36, UpdateRead = false)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新人")]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [InputTypeAttribute(QMFrameWork.WebUI.inputType.Input), HTMLInput(@required = true, MaxLength = 7, UpdateRead = false)]
        [Description("更新日期"), DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.center, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        public DateTime UPDATEDATE { get; set; }
    }
}
