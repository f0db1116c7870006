/*
 * Describes one work station record as a flat set of auto-properties, each tagged with attributes
 * for its grid column (DGColumn), its form input (HTMLInput, InputType) and a display label
 * (Description). Attributes hold only data, so column layout, input limits and combo box sources
 * take effect only through code that reads them back from WorkStationModel by reflection. Most
 * related entities appear as an id, a code or number, and a name, so a stored key can sit beside a
 * value that is shown. A few properties at the end have no attributes and carry values with no
 * grid or form settings of their own.
 */
using System;

using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using System.Web.Mvc.Html;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// WORKSTATID is the only property marked PrimaryKey, and it is a hidden column. CORPID,
    /// LINEID, MATERIALID, WERKSID, CARGOTYPEID and AREAID are hidden as well, while CORPCODE,
    /// LINENO, MATERIALNO, WERKSNO and AREACODE are the visible counterparts; CORPNAME, LINENAME,
    /// WERKSNAME and AREANAME have no DGColumn at all. ORDERINDEX, LAYEROFHIGH and CONSUMETIME are
    /// ints with CustomType "number" and MaxLength 5, 2 and 3, so at most 99999, 99 and 999 fit as
    /// typed digits. Being value types, they read 0 when never set, and the two DateTime fields
    /// read DateTime.MinValue.
    /// </summary>
    public class WorkStationModel : QDGModel
    {
        /// <summary>
        /// 工位主键
        /// </summary>
        [Description("")]
        [DGColumn(Hidden = true, PrimaryKey = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.textInput)]
        public string WORKSTATID { get; set; }
        /// <summary>
        /// 工位
        /// </summary>
        [DGColumn(frozenColumns =true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工位")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 5, CustomType = "WORKSTATION")]
        [InputType(inputType.textInput)]
        public string WORKSTATIONNO { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = true)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(inputType.componentBox)]
        public string CORPID { get; set; }

        /// <summary>
        /// 仓库名称(只做显示)
        /// </summary>
        [Description("仓库名称")]
        [HTMLInput(UpdateRead = false, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string CORPNAME { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, JsonUtl = "/Dict/GetCorpComBoxDataSource",CustomType="NOCHS")]
        [InputType(inputType.componentBox)]
        public string CORPCODE { get; set; }

        /// <summary> 
        /// 路线主键
        /// </summary> 
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden=true)]
        [Description("路线主键")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.textInput)]
        public string LINEID { get; set; }

        /// <summary>
        /// 路线
        /// </summary>
        [Description("路线")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3, JsonUtl = "/Dict/GetCorpComBoxDataSource",CustomType="NOCHS")]
        [InputType(inputType.componentBox)]
        [DGColumn(frozenColumns =true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        public string LINENO { get; set; }

        /// <summary>
        /// 路线名称(只做显示)
        /// </summary> 
        [Description("路线名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string LINENAME { get; set; }

        /// <summary>
        /// 工位顺序
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 60, DataAlign = DataAlign.center)]
        [Description("工位顺序")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5, CustomType = "number")]
        [InputType(inputType.textInput)]
        public int ORDERINDEX { get; set; }

        /// <summary>
        /// 零件
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden=true)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [InputType(inputType.textInput)]
        public string MATERIALID { get; set; }

        /// <summary>
        /// 零件号(只做显示)
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = false, Width = 150, MaxLength = 18, CustomType = "NOCHS")]
        [InputType(inputType.textInput)]
        public string MATERIALNO { get; set; }

        /// <summary>
        /// 零件名称(只做显示)
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("零件名称")]
        [HTMLInput(UpdateRead = false, required = true, Width = 80, MaxLength = 36)]
        [InputType(inputType.textInput)]
        public string MATERIALNAME { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign =DataAlign.right,Hidden=true)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string WERKSID { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 4, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.componentBox)]
        public string WERKSNO { get; set; }

        /// <summary>
        /// 工厂名称
        /// </summary>
        [Description("工厂名称")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string WERKSNAME { get; set; }

        /// <summary>
        /// 货位类型
        /// </summary>
        [DGColumn(frozenColumns =true, Sortable = true, Width = 100, DataAlign = DataAlign.right, Hidden = true)]
        [Description("货位类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string CARGOTYPEID { get; set; }

        /// <summary>
        /// 货位类型
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("货位类型")]
        [HTMLInput(UpdateRead = true, MaxLength = 20, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.componentBox)]
        public string CARGOTYPECODE { get; set; }

        /// <summary>
        /// 存储类型
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left, Hidden = true)]
        [Description("存储类型")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string CARGOTYPE { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100,DataAlign=DataAlign.right,Hidden=true)]
        [Description("区域")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string AREAID { get; set; }

        /// <summary>
        /// 区域
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("区域")]
        [HTMLInput(UpdateRead = true, MaxLength = 10, JsonUtl = "/Dict/GetFactoryComBoxDataSource", CustomType = "NOCHS")]
        [InputType(inputType.componentBox)]
        public string AREACODE { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        [Description("区域名称")]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [InputType(inputType.componentBox)]
        public string AREANAME { get; set; }

        /// <summary>
        /// 堆垛层高
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center, Hidden = true)]
        [Description("堆垛层高")]
        [HTMLInput(UpdateRead = false, MaxLength = 2, CustomType = "number")]
        [InputType(inputType.textInput)]
        public int LAYEROFHIGH { get; set; }

        /// <summary>
        /// 消耗时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.center)]
        [Description("消耗时间")]
        [HTMLInput(UpdateRead = false, MaxLength = 3,CustomType="number")]
        [InputType(inputType.textInput)]
        public int CONSUMETIME { get; set; }

        /// <summary>
        /// 上线位置
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("上线位置")]
        [HTMLInput(UpdateRead = false, MaxLength = 12, CustomType = "NOCHS")]
        [InputType(inputType.textInput)]
        public string SXWZ { get; set; }
        
        /// <summary>
        /// 删除标识
        /// </summary>
        [Description("删除标识")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        [InputType(inputType.textInput)]
        public string FLGDEL { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("创建人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.textInput)]
        public string CREATEUSER { get; set; }

        /// <summary>
        /// CREATEUSERID has no attributes, unlike CREATEUSER above it, so this class gives it no
        /// grid column or form settings; the same holds for MatNoList, HiddeLineId, HiddeLineNO,
        /// HidMATERIALNO and HidWORKSTATIONNO below. UpdateRead is true only on WORKSTATIONNO,
        /// CARGOTYPECODE, AREACODE and AREANAME, and false on every other HTMLInput. BATSTATUS and
        /// BATSTA both carry the 不可混批次 label: BATSTATUS is a visible string column with MaxLength
        /// 1, BATSTA a hidden bool, and this class does not convert between them.
        /// </summary>
        public String CREATEUSERID { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign=DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputType(inputType.textInput)]
        public DateTime CREATEDATE { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("更新人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(inputType.textInput)]
        public string UPDATEUSER { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("更新时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputType(inputType.textInput)]
        public DateTime UPDATEDATE { get; set; }

        /// <summary>
        /// 从前台获得的零件号数据集合
        /// </summary>
        public string MatNoList { get; set; }

        /// <summary>
        /// 隐藏域保存零件路线
        /// </summary>
        public string HiddeLineId { get; set; }

        /// <summary>
        /// 隐藏域保存零件路线NO
        /// </summary>
        public string HiddeLineNO { get; set; }

        /// <summary>
        /// 不可混合批次
        /// </summary>
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100,DataAlign=DataAlign.left)]
        [Description("不可混批次")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 1)]
        [InputType(inputType.textInput)]
        public string BATSTATUS { get; set; }

        /// <summary>
        /// 不可混合批次表单绑定
        /// </summary>
        [DGColumn(frozenColumns = false, Hidden = true, Sortable = true, Width = 100, DataAlign = DataAlign.left)]
        [Description("不可混批次")]
        [HTMLInput(UpdateRead = false, required = false, MaxLength = 1)]
        [InputType(inputType.textInput)]
        public bool  BATSTA { get; set; }

        /// <summary>
        /// 源零件号
        /// </summary>
        public string HidMATERIALNO { get; set; }

        /// <summary>
        /// 源工位No
        /// </summary>
        public string HidWORKSTATIONNO { get; set; }

    }
}
