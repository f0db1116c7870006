using System.Web;

namespace TELVENEX.Report.Web.Common
{
    /// <summary>
    /// 记录枚举变量类
    /// </summary>
    /// 
    //动态数据类型类型
    public enum DynamicTypeEnum
    {
        /// <summary>
        /// 库存历史表
        /// </summary>
        Stockh = 1,

        /// <summary>
        /// 库存作业表
        /// </summary>
        Stockw = 2,

        /// <summary>
        /// 在库表
        /// </summary>
        Stocki = 3,

        /// <summary>
        /// 出库表
        /// </summary>
        Stocko = 4,

        /// <summary>
        /// 冻结表
        /// </summary>
        Stockf = 5,

        /// <summary>
        /// 冻结历史表
        /// </summary>
        Stocky = 6,

        /// <summary>
        /// 核订作业表
        /// </summary>
        Stockk = 7,

        /// <summary>
        /// 库存移位表
        /// </summary>
        Stockm = 8,

        /// <summary>
        /// 上日在库明细表
        /// </summary>
        Stockr = 9

    }


    //库存数类型
    public enum StockEnum
    {
        /// <summary>
        /// 在库
        /// </summary>
        Stocki = 1,

        /// <summary>
        /// 在库作业
        /// </summary>
        Stockw = 2,

        /// <summary>
        /// 冻结
        /// </summary>
        Stocko = 3,

        /// <summary>
        /// 出库申请
        /// </summary>
        Stockf = 4,

  }
}
