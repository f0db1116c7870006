namespace TELVENEX.Report.Web.Common
{
    /// <summary>
    /// Grid column widths, and input length limits for the report search fields.
    /// </summary>
    public class CommonConstant
    {
     
        /// <summary>
        /// 时间列宽
        /// </summary>
        public const int WIDTH_DATE = 150;
        /// <summary>
        /// 号车列宽
        /// </summary>
        public const int WIDTH_MATHU = 150;
        /// <summary>
        /// 物流器列宽
        /// </summary>
        public const int WIDTH_MATERIALNO = 150;
        /// <summary>
        /// 订单列宽
        /// </summary>
        public const int WIDTH_FORMINDEX = 150;
        /// <summary>
        /// 包材列宽
        /// </summary>
        public const int WIDTH_CPACKFORMID = 150;
        /// <summary>
        /// 文本输入的长度
        /// </summary>
        public const int WL_INPUT_DATE = 151;

        /// <summary>
        /// 输入最大长度 号车
        /// </summary>
        public const int ML_MATHU = 20;
        /// <summary>
        /// 输入最大长度 物料
        /// </summary>
        public const int ML_MATERIALNO = 18;
        /// <summary>
        /// 输入最大长度 工厂
        /// </summary>
        public const int ML_WERKSNO = 4;
        /// <summary>
        /// 输入最大长度 产线
        /// </summary>
        public const int ML_LINENO = 3;
        /// <summary>
        /// 输入最大长度 库位
        /// </summary>
        public const int ML_BINNO = 10;
        /// <summary>
        /// 输入最大长度 所属公司
        /// </summary>
        public const int ML_CORPCODE = 4;
        /// <summary>
        /// 输入最大长度 工位
        /// </summary>
        public const int ML_WORKSTATIONNO = 5;
        /// <summary>
        /// 输入最大长度 操作工
        /// </summary>
        public const int ML_EMPLOYEENO = 15;
        /// <summary>
        /// 输入最大长度 供应商
        /// </summary>
        public const int ML_LIFNR_MAKE = 10;
        /// <summary>
        /// 输入最大长度 承运商
        /// </summary>
        public const int ML_CARRIER = 3;
        /// <summary>
        /// 输入最大长度 批次
        /// </summary>
        public const int ML_BATCH = 10;
    }
}
