/*
 * Serves one report screen with three actions: a list page, the JSON data for its grid, and an
 * Excel export. The list page sets a default request-date range and points its grid at GetList.
 * GetList returns an empty grid until the query carries a FirstInFlag value, then saves or
 * restores the query conditions and fetches one page of rows from a remote report service.
 * ExportExcel sends the posted conditions to a separate service function and turns the returned
 * table into a downloadable spreadsheet.
 */
using TELVENEX.Common;
using TELVENEX.Report;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Common;
using TELVENEX.Report.Web.Models;
using TELVENEX.ServicesAgent;
using TELVENEX.Utility;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using QMFrameWork.Data;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data;
using QMFrameWork.Common.Serialization;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 备货及时率报表模块控制器
    /// </summary>
    public class ReportMatBackUpController : QController
    {
        /// <summary>
        /// Returns the default view with no model.
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 备货及时率列表界面加载
        /// </summary>
        /// <returns>备货及时率视图</returns>
        [HandleException]
        public ActionResult MatBackUpList(bool? callBack)
        {
            //实例化备货及时率报表视图模型
            MatBackUpModel viewmodel = GetModel<MatBackUpModel>();
            // When callBack is true, query conditions saved earlier by GetList replace the freshly
            // bound model.
            if (callBack.HasValue && callBack.Value)
            {
                TryGetSelectBuffer<MatBackUpModel>(ref viewmodel);
            }
            ReportHelper helper = new ReportHelper();
            // These dates are set after any restore, so a restored date range is always replaced
            // by the helper's range for the -2 offset.
            var queryrange = helper.GetQueryTimeRange(-2d);
            viewmodel.REQUESTDATEBEGIN = queryrange.BeginDate;
            viewmodel.REQUESTDATEEND = queryrange.EndDate;
            viewmodel.rownumbers = true;

            //设置表格控件列表URL为GetList
            viewmodel.url = "/ReportMatBackUp/GetList";
            viewmodel.singleSelect = true;
            viewmodel.checkbox = false;
            return View("MatBackUpList", viewmodel);
        }


        /// <summary>
        /// 获取备货及时率信息列表
        /// </summary>
        /// <param name="callBack">标记是否从缓存中读取查询条件</param>
        /// <returns>备货及时率列表所需的json数据源</returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<MatBackUpModel> list = new List<MatBackUpModel>();
            MatBackUpModel queryModel = null;  
            DataPage pagination = null;
            ServiceAgent agent = GetServiceAgent();
            MatBackUpInfo queryInfo = null;
            try
            {
                //获取查询条件模型
                queryModel = GetModel<MatBackUpModel>();
                // Without a FirstInFlag value the action returns zero rows and a total of 0. It
                // does not call the service or touch the saved conditions.
                if (string.IsNullOrEmpty(queryModel.FirstInFlag))
                {
                    DateGridResult<MatBackUpInfo> dgr = new DateGridResult<MatBackUpInfo>();
                    dgr.Total = 0;
                    dgr.Rows = new List<MatBackUpInfo>();
                    return Content(dgr.GetJsonSource());
                }
                else
                {
                    // A callback reuses the saved conditions. Any other request stores the posted
                    // conditions so a later callback can restore them.
                    if (callBack.HasValue && callBack.Value)
                    {
                        TryGetSelectBuffer<MatBackUpModel>(ref queryModel);
                    }
                    else
                    {
                        SetSelectBuffer(queryModel);
                    }
                }
                // Paging is read from the final query model, so restored conditions also bring
                // back their paging.
                pagination = GetDataPage(queryModel);
                queryInfo = CopyToModel<MatBackUpInfo, MatBackUpModel>(queryModel);
                DateGridResult<MatBackUpInfo> dg = new DateGridResult<MatBackUpInfo>();
                //调用BLL中备货及时率列表查询函数
                var serviceResult = agent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.GetMatBackUpList.ToString(), new object[] { queryInfo, pagination });

                // The service call reports failure through Ex rather than by throwing, so the
                // error is rethrown here to stop the action.
                if (serviceResult.Ex != null)
                {
                    throw serviceResult.Ex;
                }
                // RecordCount is the total across all pages, so the grid can page. Result.Result
                // holds the current page as JSON text, which is deserialized into rows.
                dg.Total = serviceResult.Result.RecordCount;
                dg.Rows = JsonConvertHelper.GetDeserialize<List<MatBackUpInfo>>(serviceResult.Result.Result.ToString());
                return Content(dg.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出备货及时率信息列表
        /// </summary>
        /// <returns>下载esxcle</returns>
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            MatBackUpModel queryModel = null;
            MatBackUpInfo queryinfo = null;
            DataTable resultdata = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                //获取查询条件模型
                queryModel = GetModel<MatBackUpModel>();
                //获取查询条件实体Info
                queryinfo = CopyToModel<MatBackUpInfo, MatBackUpModel>(queryModel);
                //调用业务逻辑层备货及时率报表的导出函数 
                resultdata = agent.InvokeServiceFunction<DataTable>(ReportService.GetMatBackUpExportData.ToString(), new object[] { queryinfo });
                //获得下载文件类型实例
                IEFileTool iefile = new IEFileTool();
                //返回excel文件下载地址
                return iefile.GetExcelFileResult("MatBackUp", "备货及时率信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", resultdata);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
   }
}
