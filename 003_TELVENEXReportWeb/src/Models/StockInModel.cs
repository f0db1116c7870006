using TELVENEX.Report.Entity;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System;
using System.ComponentModel.DataAnnotations;

namespace TELVENEX.Report.Web.Models
{
    /// <summary>
    /// 零件入库
    /// </summary>
    public class StockInModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// ID
        /// </summary>		
        [HTMLInput(UpdateRead = false,required = true, MaxLength = 36)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [Description("ID"),InputType(inputType.text)]
        public String ID { get; set; }
        /// <summary>
        /// 库存
        /// </summary>		
        [Description("库存"), InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, PrimaryKey = true, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String STOCKINFOID { get; set; }
        /// <summary>
        /// 条码号
        /// </summary>		
        [Description("条码号"), InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 150, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength =20)]
        public String MATHU { get; set; }
        /// <summary>
        /// 零件号
        /// </summary>		
        [Description("零件号"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public String MATERIALNO { get; set; }
        /// <summary>
        /// 零件号
        /// </summary>		
        [Description("零件号"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public String MATERIALID { get; set; }
        /// <summary>
        /// 零件名称
        /// </summary>		
        [Description("零件名称"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 18)]
        public String MATERIALNAME { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>		
        [Description("仓库"), InputType(inputType.select)]
        [DGColumn(Sortable = true, Width = 36, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String CORPID { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>		
        [Description("仓库"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public String CORPCODE { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>		
        [Description("仓库"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 500, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public String CORPNAME { get; set; }
        /// <summary>
        /// 工厂
        /// </summary>		
        [Description("工厂"), InputType(inputType.select)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String WERKSID { get; set; }
        /// <summary>
        /// 工厂
        /// </summary>		
        [Description("工厂"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public String WERKSNO { get; set; }
        /// <summary>
        /// 工厂
        /// </summary>		
        [Description("工厂"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        public String WERKSNAME { get; set; }
        /// <summary>
        /// 路线
        /// </summary>		
        [Description("路线"), InputType(inputType.text)]
        [DGColumn(frozenColumns = true, Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String LINEID { get; set; }
        /// <summary>
        /// 路线
        /// </summary>		
        [Description("路线"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public String LINENO { get; set; }
        /// <summary>
        /// 路线
        /// </summary>		
        [Description("路线"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 3)]
        public String LINENAME { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>		
        [Description("批次号"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public String BATCH { get; set; }
        /// <summary>
        /// 供应商
        /// </summary>		
        [Description("供应商"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public String LIFNR_MAKE { get; set; }
        /// <summary>
        /// 零件数量
        /// </summary>		
        [Description("零件数量"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 22)]
        public Int32 MATCOUNT { get; set; }
        /// <summary>
        /// 工位
        /// </summary>		
        [Description("工位"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public String WORKSTATIONNO { get; set; }
        /// <summary>
        /// 库位
        /// </summary>		
        [Description("库位"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String NEWBINID { get; set; }
        /// <summary>
        /// 库位
        /// </summary>		
        [Description("库位"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 10)]
        public String NEWBINNO { get; set; }
        /// <summary>
        /// 动态类型
        /// </summary>		
        [Description("动态类型"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 1)]
        public String DYNAMICSTATUS { get; set; }
        /// <summary>
        /// 收货人
        /// </summary>		
        [Description("收货人"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String CREATEUSER { get; set; }
        /// <summary>
        /// 收货人
        /// </summary>		
        [Description("收货人"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = false)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String CREATEUSERNO { get; set; }
        /// <summary>
        /// 入库时间
        /// </summary>		
        [Description("入库时间"), InputType(inputType.date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 7, Width = 151)]
        public String CREATEDATEBEGIN { get; set; }
        /// <summary>
        /// 入库时间
        /// </summary>		
        [Description("入库时间"), InputType(inputType.date)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 7, Width = 151)]
        public String CREATEDATEEND { get; set; }
        /// <summary>
        /// 入库时间
        /// </summary>		
        [Description("入库时间"), InputType(inputType.date)]
        [DGColumn(Sortable = true, Width = 150, DataAlign = DataAlign.Center)]
        [HTMLInput(UpdateRead = false, @required = true, MaxLength = 7)]
        public String CREATEDATE { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>		
        [Description("操作人"), InputType(inputType.text)]
        [DGColumn(Sortable = true, Width = 100, DataAlign = DataAlign.Center, Hidden = true)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 36)]
        public String OPUSER { get; set; }
        /// <summary>
        /// 是否首次入库标识
        /// </summary>		
        public String FirstInFlag { get; set; }

        /// <summary>
        /// 条码号(隐藏框副本)
        /// </summary>
        public string HidMATHU { get; set; }
    }
}
