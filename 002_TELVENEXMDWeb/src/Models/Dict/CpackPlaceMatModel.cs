/*
 * Holds one record that pairs a part with a conversion packing station, a factory, source and
 * target warehouses, and W- and F-section container data. It derives from QDGModel and has no
 * logic of its own. Each property carries attributes that declare how it is presented and checked:
 * the input control kind, the datagrid column layout, form rules such as required and MaxLength,
 * and a Description label. Several values appear as an ID plus a code or name variant, and the
 * lookup-style fields name a /Dict/ endpoint in JsonUtl as their source. Reading these attributes
 * is left to the framework code that consumes the model.
 */
using System;
using QMFrameWork.WebUI.Attribute;
using System.Web.Mvc.Html;
using QMDG = QMFrameWork.WebUI.datagrid;

namespace TELVENEX.MD.Web.Models.Dict
{
    /// <summary>
    /// Only the properties that carry DGColumn declare grid column settings. These are
    /// CPACKPLACEMATID (hidden primary key), OLDCOPRCODE, MATERIALNO, WERKSNO, the W/F content and
    /// package-type fields, the create/update user and date fields, CPACKPLACENO, LOCCORPCODE and
    /// LIFNR; the rest declare form input only. Of these, just OLDCOPRCODE, WERKSNO, CPACKPLACENO
    /// and LOCCORPCODE set frozenColumns = true. WCONTENT and FCONTENT are int, and CREATEDATE and
    /// UPDATEDATE are DateTime, so an unset model holds 0 and DateTime.MinValue for them rather
    /// than null.
    /// </summary>
    public class CpackPlaceMatModel:QDGModel
    {
        /// <summary>
        /// 转换包装台配置ID
        /// </summary>

        [InputType(QMFrameWork.WebUI.inputType.textbox)]
         [DGColumn(Hidden = true, PrimaryKey = true)]
        [Description("")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public string CPACKPLACEMATID { set; get; }
        /// <summary>
        /// 零件ID
        /// </summary>
        [Description("零件号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetMaterialComBoxDataSource")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        public string MATERIALID { set; get; }
        /// <summary>
        /// 包装台
        /// </summary>

        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("转换包装台")]
        public string CPACKPLACEID { set; get; }
        /// <summary>
        /// 包装仓库
        /// </summary>
        [Description("转换包装台仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        public string CPACKPLACECORP { set; get; }
        /// <summary>
        /// 原仓库
        /// </summary>

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [Description("原仓库")]
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        public string OLDCOPRCODE { set; get; }
        /// <summary>
        /// 零件号
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [Description("零件号")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetMaterialComBoxDataSource")]

        public string MATERIALNO { set; get; }
        /// <summary>
        /// 工厂
        /// </summary>

        [HTMLInput(UpdateRead = true, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [Description("工厂")]
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        public string WERKSNO { set; get; }
        /// <summary>
        /// W段器具容量
        /// </summary>

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right)]
        [Description("W段器具容量")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public int WCONTENT { set; get; }
        /// <summary>
        /// W段的包装型号
        /// </summary>

        [Description("W段的包装型号")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string WPACKAGETYPE { set; get; }
        /// <summary>
        /// F段器具容量
        /// </summary>

        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.right)]
        [Description("F段器具容量")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        public int FCONTENT { set; get; }
        /// <summary>
        /// F段的包装型号
        /// </summary>

        [Description("F段的包装型号")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string FPACKAGETYPE { set; get; }
        /// <summary>
        /// 创建人
        /// </summary>

        [Description("创建人")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string CREATEUSER { set; get; }
        /// <summary>
        /// 创建时间
        /// </summary>

        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("创建时间")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        public DateTime CREATEDATE { set; get; }
        /// <summary>
        /// 更新人
        /// </summary>

        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("更新人")]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string UPDATEUSER { set; get; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 7)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 130, DataAlign = QMFrameWork.WebUI.DataAlign.right, FormatDate = "yyyy-MM-dd HH:mm:ss")]
        [Description("更新时间")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        public DateTime UPDATEDATE { set; get; }
        /// <summary>
        /// 转换包装台编号
        /// </summary>

        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        [Description("转换包装台")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]

        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string CPACKPLACENO { set; get; }
        /// <summary>
        /// 转换包装台名称
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [Description("转换包装台名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]

        public string CPACKPLACENAME { set; get; }
        /// <summary>
        /// 零件名称
        /// </summary>

        [Description("零件名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetMaterialComBoxDataSource")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        public string MATERIALNAME { set; get; }
        /// <summary>
        /// This has the same Description as MATSORTNO below, so the two are told apart by property
        /// name, not by label. It declares no grid column.
        /// </summary>
        [Description("零件类别")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]

        public string MATSORTID { set; get; }
        /// <summary>
        /// Its input rules match MaterialSortModel's MATSORTNO: at most 3 characters, CustomType
        /// NOCHS, and UpdateRead = true. Apart from WERKSNO, this is the only property in this
        /// class with UpdateRead = true.
        /// </summary>
        [Description("零件类别")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = true, required = true, MaxLength = 3, CustomType = "NOCHS")]

        public string MATSORTNO { set; get; }

        /// <summary>
        /// MaxLength 50 matches MaterialSortModel.SORTNAME, but no column settings are declared
        /// here, so in this class it is a form field only.
        /// </summary>
        [Description("零件类别名称")]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 50)]

        public string SORTNAME { set; get; }
        /// <summary>
        /// This uses the same factory lookup endpoint as WERKSNO and WERKSNAME. Only WERKSNO
        /// carries column settings, so the factory ID and name declare form input without a grid
        /// column.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        [Description("工厂")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        public string WERKSID { set; get; }
        /// <summary>
        /// It is declared as a selector fed by the factory endpoint, the same as WERKSID, though
        /// its Description marks it as the name.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetFactoryComBoxDataSource")]
        [Description("工厂名称")]
        public string WERKSNAME { set; get; }
        /// <summary>
        /// The target warehouse comes in three forms, ID, name and code. All three are selectors on
        /// /Dict/GetCorpComBoxDataSource with MaxLength 36, and LOCCORPID and LOCCORPCODE share the
        /// same Description.
        /// </summary>
        [Description("目标仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        public string LOCCORPID { set; get; }
        /// <summary>
        /// This is the name form of the target warehouse. It has no column settings, so it is not
        /// declared as a grid column here.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
         [Description("目标仓库名称")]
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        public string LOCCORPNAME { set; get; }
        /// <summary>
        /// This is the only target-warehouse property with column settings, and it is frozen, like
        /// OLDCOPRCODE, WERKSNO and CPACKPLACENO.
        /// </summary>
        [Description("目标仓库")]
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string LOCCORPCODE { set; get; }
        /// <summary>
        /// Together with OLDCOPRCODE and OLDCOPRNAME, this mirrors the target-warehouse trio. All
        /// three keep the OLDCOPR spelling, and any mapping by property name must match it exactly.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        [Description("原仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]
        public string OLDCOPRID { set; get; }
        /// <summary>
        /// This is the source-warehouse name. It uses the same lookup endpoint as the ID and code
        /// forms and has no grid column.
        /// </summary>
        [Description("原仓库名称")]
        [InputType(QMFrameWork.WebUI.inputType.selector)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36, JsonUtl = "/Dict/GetCorpComBoxDataSource")]

        public string OLDCOPRNAME { set; get; }
        /// <summary>
        /// 删除标识
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [Description("删除标识")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public string FLGDEL { set; get; }

        /// <summary>
        /// MaxLength is 5, the shortest limit on any string here apart from FLGDEL (1) and
        /// MATSORTNO (3). It is a sortable grid column that is not frozen.
        /// </summary>
        [Description("供应商")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 5)]
        [InputType(QMFrameWork.WebUI.inputType.textbox)]
        [DGColumn(frozenColumns = false, Sortable = true, Width = 100, DataAlign = QMFrameWork.WebUI.DataAlign.left)]
        public string LIFNR { set; get; }

        /// <summary>
        /// This carries no attributes, so it declares no input, column or label metadata and is a
        /// plain value slot on the model.
        /// </summary>
        public string HidMATHU { set; get; }

        /// <summary>
        /// This is also unattributed, and it is a separate property from MATERIALNO, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public string HidMATERIALNO { set; get; }

    }
}
