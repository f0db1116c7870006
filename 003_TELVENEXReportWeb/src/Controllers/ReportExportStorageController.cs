/*
 * Serves the outbound settlement query page. ReportExportStorageList prepares a grid with row
 * numbers and checkboxes. GetList keeps the search in the select buffer and returns one page from
 * ReportExportStorage_GetList as grid JSON. ExportExcel fetches the full export table. When the
 * form posts selectKey, it keeps only the rows whose CHUKUID is among those keys before writing
 * the .xls file.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;

using QMFrameWork.Common.Exceptions;
using QMFrameWork.Log;
using QMFrameWork.Data;
using QMFrameWork.Data.Conditions;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web;
using TELVENEX.Report.Web.Common;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 出库结算查询controller
    /// </summary>
    public class ReportExportStorageController : QController
    {
        /// <summary>
        /// 画面Load
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult ReportExportStorageList(bool? callBack)
        {
            ReportExportStorageModel dgModel = new ReportExportStorageModel();
            // Here ImmediateSearch is set before the buffer step, while the other controllers set
            // it after.
            dgModel.ImmediateSearch = false;
            if (callBack.GetValueOrDefault() && callBack != null)
            {
                TryGetSelectBuffer<ReportExportStorageModel>(ref dgModel);
            }
            // Both a row-number column and a checkbox column are turned on for this grid.
            dgModel.rownumbers = true;
            dgModel.checkbox = true;
            dgModel.url = "/ReportExportStorage/GetList";
            return View("ReportExportStorageList", dgModel);
        }

        /// <summary>
        /// 获取结果集
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<ReportExportStorageModel> searchModelList = new List<ReportExportStorageModel>();
            ReportExportStorageModel searchModel = null;
            DataPage page = null;
            //先转换成Report查询对象
            ReportExportStorageModel pageSearchModel = null;
            ReportExportStorageInfo condition = null;
            try
            {
                // The query and paging come from pageSearchModel, the current request values,
                // restored from or stored in the buffer.
                pageSearchModel = GetModel<ReportExportStorageModel>();
                // The buffer is restored only when callBack is true. Otherwise the request values
                // are saved for later callbacks.
                if (callBack.GetValueOrDefault() && callBack != null)
                {
                    TryGetSelectBuffer<ReportExportStorageModel>(ref pageSearchModel);
                }
                else
                {
                    SetSelectBuffer<ReportExportStorageModel>(pageSearchModel);
                }
                page = GetDataPage(pageSearchModel);
                condition = CopyToModel<ReportExportStorageInfo, ReportExportStorageModel>(pageSearchModel);
                //实例化服务代理取得指定的服务
                ServiceAgent serviceAgent = GetServiceAgent();
                //调用Service查询
                DataResult<DataPage> dr = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.ReportExportStorage_GetList.ToString(), condition, page);
                // An error reported by the service is rethrown rather than returned as data.
                if (dr.Ex != null) throw dr.Ex;
                DataGridResult<ReportExportStorageInfo> dataResult = new DataGridResult<ReportExportStorageInfo>();
                dataResult.Total = dr.Result.RecordCount;
                // With a null result, Rows stays unset and the grid gets only the total count.
                if (dr.Result.Result != null)
                {
                    dataResult.Rows = JsonConvertHelper.GetDeserialize<List<ReportExportStorageInfo>>((dr.Result.Result.ToString()));
                }
                return Content(dataResult.GetJsonSource());
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }

        /// <summary>
        /// 导出结果集
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            ReportExportStorageModel searchModel = null;
            ReportExportStorageInfo condition = null;
            DataTable dt = new DataTable();
            //实例化服务代理取得指定的服务
            ServiceAgent serviceAgent = GetServiceAgent();
            string ids = Request.Form["selectKey"];
            try
            {
                searchModel = GetModel<ReportExportStorageModel>();
                condition = CopyToModel<ReportExportStorageInfo, ReportExportStorageModel>(searchModel);
                // The export query takes the posted search without paging, so dt holds every
                // matching row before any filtering by selection.
                dt = serviceAgent.InvokeServiceFunction<DataTable>(ReportService.ReportExportStorage_GetExportData.ToString(), condition);
                // Filtering runs only when keys were posted and the table exists and has rows.
                // Otherwise the whole table is exported.
                if (!string.IsNullOrEmpty(ids))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            DataView dv = new DataView(dt);
                            string filterStr = "";
                            // Keys are colon-separated. Each one becomes CHUKUID='key' followed by
                            // "or", with single quotes doubled so they stay inside the DataView
                            // string literal. For example, "A:B" builds " CHUKUID='A' or
                            // CHUKUID='B' or". An empty segment, as in "A::B", adds CHUKUID='' and
                            // matches rows with an empty key.
                            string[] iddIs = ids.Split(':');
                            foreach (string id in iddIs)
                            {
                                filterStr = filterStr + " " + "CHUKUID" + "='" + id.Replace("'", "''") + "' or";
                            }
                            if (filterStr != "")
                            {
                                // This drops the trailing "or", turning the "A:B" example into "
                                // CHUKUID='A' or CHUKUID='B' ".
                                filterStr = filterStr.Remove(filterStr.Length - 2, 2);
                            }
                            dv.RowFilter = filterStr;
                            // ToTable copies out only the rows that pass the filter, and that copy
                            // is what gets exported.
                            dt = dv.ToTable();
                        }
                    }
                }
                IEFileTool ieFileTool = new IEFileTool();

                return ieFileTool.GetExcelFileResult(
                    "ReportExportStorage",
                    "看板出库结算查询" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls",
                    dt);
            }
            catch (Exception e)
            {
                //向页面返回错误信息
                throw e;
            }
        }
    }
}
