using System;
using System.Web;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;


namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// 子母车关系
    /// </summary>
    public class MotherSonRelationModel : QDGModel
    {
        /// <summary>
        /// 子母车关系Id
        /// </summary>
        [Description("")]
        [DGColumn(PrimaryKey = true, Hidden = true)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string MSID { get; set; }

        /// <summary>
        /// 母车
        /// </summary>
        [Description("母车")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX )]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36,Width = 155, JsonUtl = @"/Dict/GetMotherCarComBoxDataSource",
            multiple = false)]
        public string MOTHERCARTYPEID { get; set; }

        /// <summary>
        /// 母车型号
        /// </summary>
        [Description("母车型号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20, JsonUtl = @"/Dict/GetMotherCarComBoxDataSource")]
        public string MOTHERCARTYPENO { get; set; }


        /// <summary>
        ///  母车型号描述
        /// </summary>
        [Description("母车型号描述")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, DisplayLength = 8)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 200)]
        public string MOTHERCARTYPECONTENT { get; set; }

        /// <summary>
        ///  子车
        /// </summary>
        [Description("子车")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = @"/Dict/GetSonCarComBoxDataSource",
            multiple = false)]
        public string SONCARTYPEID { get; set; }

        /// <summary>
        /// 子车型号
        /// </summary>
        [Description("子车型号")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20, JsonUtl = @"/Dict/GetSonCarComBoxDataSource")]
        public string SONCARTYPENO { get; set; }


        /// <summary>
        ///  子车型号描述
        /// </summary>
        [Description("子车型号描述")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.center, DisplayLength = 8)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 200)]
        public string SONCARTYPECONTENT { get; set; }

        /// <summary>
        /// 零件号
        /// </summary>
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18, JsonUtl = @"/Dict/GetMaterialByIdComBoxDataSource?werksID=1")]
        public string MATERIALNO { get; set; }

        /// <summary>
        ///  零件名称
        /// </summary>
        [Description("零件名称")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// 开口方向名称
        /// </summary>
        [Description("开口方向")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10,Width=15)]
        public string CAROPENNAME { get; set; }

        /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = @"/Dict/GetLineComBoxDataSource?cropId=1")]
        public string LINENO { get; set; }


        /// <summary>
        /// 路线描述
        /// </summary>
        [Description("路线名称")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string LINENAME { get; set; }


        /// <summary>
        /// 工厂
        /// </summary>
        [Description("工厂")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = @"/Dict/GetFactoryComBoxDataSource")]
        public string WERKSNO { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = @"/Dict/GetWarehouseComboxSource")]
        public string CORPCODE { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, DisplayLength = 8)]
        [InputType(QMFrameWork.WebUI.inputType.TEXTAREA)]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 250, Width = 150, Height = 50)]
        public string REMARK { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [Description("创建人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.TEXT )]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CREATEUSER { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [Description("创建时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = @"yyyy-MM-dd HH:mm:ss")]
        [InputType(QMFrameWork.WebUI.inputType.DATETIME)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime CREATEDATE { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        [Description("更新人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [InputType(QMFrameWork.WebUI.inputType.DATETIME)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Description("更新时间")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = @"yyyy-MM-dd HH:mm:ss")]
        [InputType(QMFrameWork.WebUI.inputType.TEXT)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        public DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// 工厂名称
        /// </summary>
        [Description("工厂名称")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50, JsonUtl = @"/Dict/GetFactoryComBoxDataSource")]
        public string WERKSNAME { get; set; }
        /// <summary>
        /// 工厂ID
        /// </summary>
        [Description("工厂")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 100, JsonUtl = @"/Dict/GetFactoryComBoxDataSource",
            multiple = false)]
        public string WERKSID { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [InputType(QMFrameWork.WebUI.inputType.DATETIME)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string FLGDEL { get; set; }
        /// <summary>
        /// 物料ID
        /// </summary>
        [Description("零件")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, Width = 155, JsonUtl = @"/Dict/GetMaterialByIdComBoxDataSource?werksID=1",
            multiple = false)]
        public string MATERIALID { get; set; }
        /// <summary>
        /// 路线ID
        /// </summary>
           [Description("路线")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, Width = 155, JsonUtl = @"/Dict/GetLineComBoxDataSource?cropId=1",
            multiple = false)]
        public string LINEID { get; set; }
        /// <summary>
        /// 开口方向
        /// </summary>
        [Description("开口方向")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10, JsonUtl = @"/Dict/GetFixedComboxSource?kind=CarOpen")]
        public string CAROPEN { get; set; }
        /// <summary>
        /// 仓库ID
        /// </summary>
        [Description("仓库")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = @"/Dict/GetCorpComBoxDataSource",
            multiple = false)]
        public string CORPID { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [Description("仓库名称")]
        [InputType(QMFrameWork.WebUI.inputType.COMBOBOX)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]
        public string CORPNAME { get; set; }

        /// <summary>
        /// 批量添加判断隐藏域
        /// </summary>
        public string HidMATHU { get; set; }

        /// <summary>
        /// 批量添加判断隐藏域
        /// </summary>
        public string HidMATERIALNO { get; set; }
    }
}
