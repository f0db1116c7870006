/*
 * Describes the input form for returning a part to stock, as one property per field. Attributes on
 * each property set its input kind (text box, label, search box or check box), its maximum length
 * and whether it is required; the quantity is also typed as an integer. The return-reason search
 * box draws its options from the dictionary endpoint for the "returnreason" kind. Motor codes are
 * entered as one string, with several values separated by semicolons. The ID, reason-description,
 * motor-list and flag properties carry no input attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Common.VData;

namespace TELVENEX.PLP.Web.Models
{
    /// <summary>
    /// 退库 Model
    /// </summary>
    public class CorpReturnBinModel : QDGModel
    {
        /// <summary>
        /// 零件条码号
        /// </summary>
        [InputType(inputType.TextBox)]
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
        [Description("零件条码号")]
        public string No { get; set; }


        /// <summary>
        /// 条码种类
        /// </summary>
        [InputType(inputType.Label)]
        public string NoKind { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true, DataType = QDataType.整数)]
        [Description("数量")]
        [InputType(inputType.TextBox)]
        public int Amount { get; set; }

        /// <summary>
        /// 批次
        /// </summary>
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
        [Description("批次")]
        [InputType(inputType.TextBox)]
        public string BatchNo { get; set; }

        /// <summary>
        /// 库区id
        /// </summary>
        public string FactoryID { get; set; }


        /// <summary>
        /// 工厂
        /// </summary>
        [InputType(inputType.Search)]
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
        [Description("工厂")]
        public string Factory { get; set; }

        /// <summary>
        /// 工厂Id
        /// </summary>
        public string CorpID { get; set; }

        /// <summary>
        /// 仓库
        /// </summary>
        [Description("仓库")]
        [InputType(inputType.Search)]
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
        public string Corp { get; set; }


        /// <summary>
        /// 库位
        /// </summary>
        [Description("库位")]
        [HTMLInput(MaxLength = 20, UpdateRead = false, required = true)]
        [InputType(inputType.TextBox)]
        public string StorageBin { get; set; }


        /// <summary>
        /// Shown as a check box labelled for skipping the storage-bin check. Unlike the bin,
        /// factory and warehouse fields, it has no required flag, so the form can be submitted with
        /// it unticked, which leaves it false.
        /// </summary>
        [HTMLInput(MaxLength = 20, UpdateRead = false)]
        [InputType(inputType.CheckBox)]
        [Description("是否跳过库位认证 ")]
        public bool IsCheckLoc { get; set; }

        /// <summary>
        /// 退货原因
        /// </summary>
        [Description("退货原因")]
        [HTMLInput(MaxLength = 20, UpdateRead = false, JsonUtl = "/Dict/GetDictList?kind=returnreason")]
        [InputType(inputType.Search)]
        public string StoreReturnReason { get; set; }

        /// <summary>
        /// 发动机条码号列表：如果有多个值，则用分号隔开即可
        /// </summary>
        [Description("发动机条码号")]
        [HTMLInput(required = false, UpdateRead = false)]
        [InputType(inputType.TextBox)]
        public string MotorCode { get; set; }

        /// <summary>
        /// 退货原因描述
        /// </summary>
        public string ReturnReasonDes { get; set; }

        /// <summary>
        ///存储退货发动机列表
        /// </summary>
        public string ReturnMotorList { get; set; }

        /// <summary>
        /// 获取未转包装明细
        /// </summary>
        public string ZCMATFLAG { get; set; }
    }
}
