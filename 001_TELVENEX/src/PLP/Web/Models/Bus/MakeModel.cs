using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using System.Web.Mvc;
using System.Web;
using TELVENEX.Common.Web.Models;

namespace TELVENEX.PLP.Web.Models.Bus
{
    /// <summary>
    /// 库存分割Model(微机版)
    /// </summary>
    public class MakeModel
    {
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string LIFNR { get; set; }
        /// <summary>
        /// 采购凭证
        /// </summary>
        public string EBELN { get; set; }
        /// <summary>
        /// 采购凭证的项目编号
        /// </summary>
        public string EBELP { get; set; }
        /// <summary>
        /// 料号
        /// </summary>
        public string LLYHS { get; set; }
        /// <summary>
        /// 立库备货数
        /// </summary>
        public string INSTOCK { get; set; }
        /// <summary>
        /// 非立库备货数
        /// </summary>
        public string NOINSTOCK { get; set; }
        /// <summary>
        /// 差异
        /// </summary>
        public string DIFF { get; set; }
        /// <summary>
        /// 计划交货数量
        /// </summary>
        public string PLAN { get; set; }
        /// <summary>
        /// 送货单号
        /// </summary>
        public string DYYHS { get; set; }
        /// <summary>
        /// 分箱数量
        /// </summary>
        public string NAME { get; set; }
        /// <summary>
        /// 取件数量
        /// </summary>
        public string QJSL { get; set; }
        /// <summary>
        /// 报价单号
        /// </summary>
        public string QUOTE { get; set; }
    }
}
