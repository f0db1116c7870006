/*
 * View model for a form that records a returned part with quantity, batch, factory, warehouse, bin
 * and return reason; its attributes give the QMFrameWork UI the input type, label, required flag
 * and length for each field.
 */
using System.Web;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Common.Web.Models;

namespace TELVENEX.PLP.Web.Models
{
    /// <summary>
    /// Displayed fields sit next to undecorated companions: No with NoID, Factory with FactoryID,
    /// Corp with CorpID, and StorageBin with StorageBinID.
    /// </summary>
    public class MatCorpReturnBinModel : System.Web.Mvc.Html.QDGModel
    {
        /// <summary>
        /// 物料号
        /// </summary> 
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [Description("零件号")]
        public string No { set; get; }

        /// <summary>
        /// NoID carries no input attributes; only No above is required with a 20-character limit.
        /// </summary>
        public string NoID { set; get; }

        /// <summary>
        /// NoName also has no attributes.
        /// </summary>
        public string NoName { set; get; }

        /// <summary>
        /// Marked HiddenText, so unlike NoID and NoName it has an input type but no Description
        /// label.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.HiddenText)]
        public string NoKind { set; get; }
        /// <summary>
        /// 数量
        /// </summary>
        [Description("数量")]
        [HTMLInput(UpdateRead = false, DataType = QMFrameWork.WebUI.QDataType.Int, required = true, MaxLength = 20)]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        public int Amount { set; get; }

        /// <summary>
        /// 批次
        /// </summary>	
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        [Description("批次")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string BatchNo { set; get; }

        /// <summary>
        /// FactoryID is undecorated; the Factory field below is a required QueryText input, 155
        /// wide.
        /// </summary>
        public string FactoryID { set; get; }
        /// <summary>
        /// 工厂
        /// </summary>		
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20, Width = 155)]
        [InputType(QMFrameWork.WebUI.inputType.QueryText)]
        [Description("工厂")]
        public string Factory { set; get; }

        /// <summary>
        /// CorpID is undecorated; Corp below is a required QueryText, and CorpName after it is
        /// capped at 4 characters rather than 20.
        /// </summary>
        public string CorpID { set; get; }
        /// <summary>
        /// 仓库
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.QueryText)]
        [Description("仓库")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20, Width = 155)]
        public string Corp { set; get; }

        /// <summary>
        /// 仓库名
        /// </summary>
        [Description("仓库名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, Width = 120)]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        public string CorpName { set; get; }

        /// <summary>
        /// 库位
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [Description("库位")]
        [InputType(QMFrameWork.WebUI.inputType.Text)]
        public string StorageBin { set; get; }

        /// <summary>
        /// StorageBinID has no attributes, while StorageBin above is a required 20-character text
        /// input.
        /// </summary>
        public string StorageBinID { set; get; }

        /// <summary>
        /// A checkbox without the required flag; as a bool it is false unless set.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.CheckBox)]
        [Description("是否跳过库位认证 ")]
        [HTMLInput(UpdateRead = false, MaxLength = 20)]
        public bool IsCheckLoc { set; get; }

        /// <summary>
        /// Choices for this QueryText come from /Dict/GetDictList with kind=returnreason; it is the
        /// only field here with a JsonUtl source.
        /// </summary>
        [InputType(QMFrameWork.WebUI.inputType.QueryText)]
        [Description("退货原因")]
        [HTMLInput(UpdateRead = false, MaxLength = 20, JsonUtl = "/Dict/GetDictList?kind=returnreason")]
        public string StoreReturnReason { set; get; }

        /// <summary>
        /// ReturnReasonDes and StockInfoID below carry no attributes.
        /// </summary>
        public string ReturnReasonDes { set; get; }

        ///入库单库存ID
        public string StockInfoID { set; get; }
    }

}
