/*
 * View model for building a return to a storage bin, with each form field described by framework
 * attributes: a label, an input type, a required flag, a maximum length and whether it is
 * read-only on update. Lookup values come as pairs, an ID property holding the key and a code
 * property holding what the user types, for factory, corp, storage bin and work station. The
 * return reason is a select whose options come from a dictionary URL. The remaining string
 * properties (Error, ReturnMotorList, BinList, WorkStationList) carry an error message and lists
 * serialized as text, and none of them is marked as an input.
 */
namespace TELVENEX.PLP.Web.Models
{    
    using System;
    using QMFrameWork.WebUI.Attribute;
    using QMFrameWork.WebUI;

    /// <summary>
    /// Properties without input attributes, such as StockInfoID, FactoryID and CorpID, hold values
    /// that the form does not render as fields.
    /// </summary>
    public class BuildReturnBinModel
    {
        //库存资料ID
        public string StockInfoID { get; set; }
        /// <summary>
        /// 条码值
        /// </summary>
        [Description("零件条码号"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string No { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [InputType(inputType.hidden)]
        public string NoKind { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("数量"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false, DataType = QDataType.Decimal)]
        public int Amount { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("批次"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string BatchNo { get; set; }

        /// <summary>
        /// 厂商主键
        /// </summary>
        public string FactoryID { get; set; }

        /// <summary>
        /// 厂商代码
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string Factory { get; set; }

        /// <summary>
        /// 厂商名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工厂名称"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 4, UpdateRead = false)]
        public string FactoryName { get; set; }

        /// <summary>
        /// Pairs with WorkStationNo in the same way FactoryID pairs with Factory, and it carries
        /// none of the input attributes.
        /// </summary>
        public string WorkStatID { get; set; }

        /// <summary>
        /// 工位代码
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("工位"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string WorkStationNo { get; set; }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string CorpID { get; set; }

        /// <summary>
        /// 仓库代码
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("仓库"), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string Corp { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("仓库名称"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 4, UpdateRead = false)]
        public string CorpName { get; set; }

        /// <summary>
        /// 库位主键
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("库位主键"), InputType(inputType.hidden), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string StorageBinID { get; set; }

        /// <summary>
        /// 库位代码
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("库位"), InputType(inputType.text), HTMLInput(@required = true, MaxLength = 20, UpdateRead = false)]
        public string StorageBin { get; set; }

        //退货原因
        [Description("退货原因"), HTMLInput(MaxLength = 20, UpdateRead = false, JsonUtl = "/Dict/GetDictList?kind=returnreason"), InputType(inputType.Select)]
        public string StoreReturnReason { get; set; }

        /// <summary>
        /// 发动机条码号
        /// </summary>
        [QMFrameWork.WebUI.Attribute.Description("发动机条码号"), InputType(inputType.text), HTMLInput(@required = false, UpdateRead = false)]
        public string MotorCode { get; set; }

        //显示退货原因描述
        public string ReturnReasonDes { get; set; }

        //错误信息
        public string Error { get; set; }

        //发动机明细json
        public string ReturnMotorList { get; set; }

        /// <summary>
        /// 库位list
        /// </summary>
        public string BinList { get; set; }

        /// <summary>
        /// 工位list
        /// </summary>
        public string WorkStationList { get; set; }

    }
}
