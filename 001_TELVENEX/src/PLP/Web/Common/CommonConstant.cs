namespace TELVENEX.PLP.Web.Common
{
    /// <summary>
    /// Shared UI sizes for report pages. WIDTH_ values are column widths, WL_ values are input
    /// widths, and ML_ values are maximum input lengths in characters.
    /// </summary>
    public class CommonConstant
    {
        /// <summary>
        /// 物料日期长度
        /// </summary>
        public const int WIDTH_DATE = 150;

        /// <summary>
        /// 吨位长度
        /// </summary>
        public const int WIDTH_MATHU = 150;

        /// <summary>
        /// 物料批次（质检单号）长度
        /// </summary>
        public const int WIDTH_MATERIALNO = 150;

        /// <summary>
        /// 表单号长度
        /// </summary>
        public const int WIDTH_FORMINDEX = 150;

        /// <summary>
        /// 包装单号长度
        /// </summary>
        public const int WIDTH_CPACKFORMID = 150;

        /// <summary>
        /// 输入框长度（日期）
        /// </summary>
        public const int WL_INPUT_DATE = 151;
        /// <summary>
        /// 质量吨位最大长度
        /// </summary>
        public const int ML_MATHU = 20;
        /// <summary>
        /// 质检单号最大长度
        /// </summary>
        public const int ML_MATERIALNO = 18;
        /// <summary>
        /// 工厂编码最大长度
        /// </summary>
        public const int ML_WERKSNO = 4;
        /// <summary>
        /// 产线编码最大长度
        /// </summary>
        public const int ML_LINENO = 3;
        /// <summary>
        /// 货位编码最大长度
        /// </summary>
        public const int ML_BINNO = 10;
        /// <summary>
        /// 作业区编码最大长度
        /// </summary>
        public const int ML_CORPCODE = 4;
        /// <summary>
        /// 工序编码最大长度
        /// </summary>
        public const int ML_WORKSTATIONNO = 5;
        /// <summary>
        /// 员工编码最大长度
        /// </summary>
        public const int ML_EMPLOYEENO = 15;
        /// <summary>
        /// 供应商编码最大长度
        /// </summary>
        public const int ML_LIFNR_MAKE = 10;
        /// <summary>
        /// 船次
        /// </summary>
        public const int ML_CARRIER = 3;
        /// <summary>
        /// 成品堆垛
        /// </summary>
        public const int ML_BATCH = 10;
    }
}
