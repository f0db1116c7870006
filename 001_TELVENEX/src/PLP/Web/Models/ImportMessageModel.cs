using System.Collections.Generic;
using System.Data;
using TELVENEX.Entity;
using QMFrameWork.InfoValidate;

namespace TELVENEX.PLP.Web.Models
{
    /// <summary>
    /// 导入信息模型
    /// </summary>
    public class ImportMessageModel
    {
        /// <summary>
        /// 导入数据信息名
        /// </summary>
        public string InfoName { get; set; }

        /// <summary>
        /// 总行数
        /// </summary>
        public int TotalRecordCount { get; set; }

        /// <summary>
        /// 导入错误信息对象
        /// </summary>
        public ImportMessage Message { get; set; }
          /// <summary>
        /// 导入错误信息表
        /// </summary>
        public DataTable ErrorDt { get; set; }

        /// <summary>
        /// 导入验证结果
        /// </summary>
        public List<CheckResult> CheckResults { get; set; }

        /// <summary>
        /// 错误文件
        /// </summary>
        public string ErrorFile { get; set; }

        /// <summary>
        /// 错误文件的html表格
        /// </summary>
        public string TableHtml { get; set; }

        /// <summary>
        /// 导入数据表
        /// </summary>
        public DataTable DtInfo { get; set; }

        /// <summary>
        /// 返回Url
        /// </summary>
        public string ReturnUrl { get; set; }
    }
}
