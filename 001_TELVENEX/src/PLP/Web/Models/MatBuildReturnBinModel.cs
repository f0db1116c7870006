/*
 * Holds one part-return-to-bin entry: part number, quantity, batch, factory, workstation,
 * warehouse, storage bin and return reason. Most of these come as an ID property plus a display
 * property. Attributes give each input its editor, validation and label. No attribute here defines
 * grid columns.
 */
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System.Web.Mvc.Html;

namespace TELVENEX.PLP.Web.Models
{
    /// <summary>
    /// Plain class with no QDGModel base, so only the form-input attributes apply.
    /// </summary>
    public class MatBuildReturnBinModel
    {
        /// <summary>
        /// StockInfoID and the other attribute-free properties only carry data and get no input.
        /// </summary>
        public string StockInfoID { get; set; }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.TextBox)]
        [Description("零件号")]
        public string No { get; set; }
        public string NoID { get; set; }
        public string NoName { get; set; }
        /// <summary>
        /// NoKind is shown as a read-only label, with no validation set.
        /// </summary>
        [InputType(inputType.Label)]
        public string NoKind { get; set; }
        /// <summary>
        /// Amount is a non-nullable int, so it stays 0 when nothing is bound. DataType Number asks
        /// for numeric input, and MaxLength caps the box at 20 characters.
        /// </summary>
        [InputType(inputType.TextBox)]
        [Description("数量")]
        [HTMLInput(UpdateRead = false, DataType = QDataType.Number, required = true, MaxLength = 20)]
        public int Amount { get; set; }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.TextBox)]
        [Description("批次")]
        public string BatchNo { get; set; }
        public string FactoryID { get; set; }
        [Description("工厂")]
        [InputType(inputType.TextBox)]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        public string Factory { get; set; }
        [Description("工厂名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4)]
        [InputType(inputType.TextBox)]
        public string FactoryName { get; set; }
        public string WorkStatID { get; set; }
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.TextBox)]
        [Description("工位")]
        public string WorkStationNo { get; set; }
        public string CorpID { get; set; }
        /// <summary>
        /// Corp has validation and a label but no InputType attribute.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [Description("仓库")]
        public string Corp { get; set; }
        [Description("仓库名称")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 4, Width = 120)]
        [InputType(inputType.TextBox)]
        public string CorpName { get; set; }
        /// <summary>
        /// The storage bin key is shown as a label yet still marked required.
        /// </summary>
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.Label)]
        [Description("库位主键")]
        public string StorageBinID { get; set; }
        [Description("库位")]
        [HTMLInput(UpdateRead = false, required = true, MaxLength = 20)]
        [InputType(inputType.TextBox)]
        public string StorageBin { get; set; }
        /// <summary>
        /// Return-reason options come from the dictionary URL with kind=returnreason. Unlike the
        /// other inputs here, this one is not marked required.
        /// </summary>
        [InputType(inputType.Combox)]
        [Description("退货原因")]
        [HTMLInput(UpdateRead = false, MaxLength = 20, JsonUtl = "/Dict/GetDictList?kind=returnreason")]
        public string StoreReturnReason { get; set; }
        public string ReturnReasonDes { get; set; }
        /// <summary>
        /// Error has no attributes and is not bound to any input.
        /// </summary>
        public string Error { get; set; }
    }
}
