/*
 * Backs the not-out-of-stock timeout alert report with three actions. NotOutStockList builds the
 * page model, sets grid options and a default alert hour, and points the grid at GetList. GetList
 * binds the query, turns it into a service condition and a page request, calls the business
 * service, and returns one page of rows as grid JSON. GetList shares a select buffer with the list
 * page: with callBack true the query is read from it, and otherwise the incoming query is written
 * to it, so later paging reuses the last search. ExportExcel sends the same kind of condition to
 * an export service and returns the whole result as an .xls file.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using TELVENEX.Report.Entity;
using QMFrameWork.Data;
using TELVENEX.Report.Web.Models.Alert;
using TELVENEX.Report.Entity.Alert;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.Attribute;
using System.Data;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    public class AlertNotOutStockController : QController
    {
        /// <summary>
        /// 未出库信息
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult NotOutStockList(bool? callBack) 
        {
            NotOutStockModel model = new NotOutStockModel();

            if (callBack == true)
            {
                TryGetSelectBuffer(ref model);
            }

            // The default runs after any buffer restore, so a buffered alert hour is kept and "24"
            // fills in only when it is null or empty.
            if (string.IsNullOrEmpty(model.ALERTHOUR))
            {
                model.ALERTHOUR = "24";
            }
            //与客户确认不需要序列、checkbox、查询选择项
            model.rownumbers = false;
            model.checkbox = false;
            model.singleSelect = false;
            model.ImmediateSearch = false; 

            // The grid loads its rows from GetList below, which posts back the fields of this same
            // model.
            model.url = "/AlertNotOutStock/GetList";

            return View("NotOutStockList", model);
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<NotOutStockModel> rows = new List<NotOutStockModel>();

            NotOutStockModel qm = null;
            DataPage pageInfo = null;

            ServiceAgent sa = GetServiceAgent();
            //参数
            NotOutStockInfo condition = null;
            DataResult<DataPage> result = null;

            try
            {
                // The query is first bound from the request and may then be replaced by the
                // buffered one.
                qm = GetModel<NotOutStockModel>();

                if (callBack == true)
                {
                    TryGetSelectBuffer(ref qm);
                }
                else
                {
                    //设置查询缓存,翻页代用.
                    SetSelectBuffer(qm);
                }

                // Paging values come from the same model as the filters, so buffering the model
                // also keeps the page settings.
                pageInfo = GetDataPage(qm);//分页条件
                condition = CopyToModel<NotOutStockInfo, NotOutStockModel>(qm);

                // The service gets the filter entity and the page request and returns the row
                // count plus the rows as serialized data.
                result = sa.InvokeServiceFunction<DataResult<DataPage>>(BusService.GetListNotOutStock.ToString(), condition, pageInfo);               

                // Service failures come back inside the result rather than being thrown, so they
                // are rethrown here to reach the exception handler.
                if (result.Ex != null) { throw result.Ex; }

                //准备返回值.
                DateGridResult<NotOutStockInfo> recordSet = new DateGridResult<NotOutStockInfo>();
                recordSet.Total = result.Result.RecordCount;
                // The rows arrive as JSON text and are deserialized into entities before being
                // written back out as grid JSON.
                recordSet.Rows = JsonConvertHelper.GetDeserialize<List<NotOutStockInfo>>(result.Result.Result.ToString());

                return Content(recordSet.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <returns></returns>
        [HandleError]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            NotOutStockModel model = null;
            NotOutStockInfo condition = null;
            DataTable result = null;

            ServiceAgent sa = GetServiceAgent();

            try
            {
                model = GetModel<NotOutStockModel>();
                // Export uses neither the select buffer nor paging, so it covers every row that
                // matches the posted filters.
                condition = CopyToModel<NotOutStockInfo, NotOutStockModel>(model);

                result = sa.InvokeServiceFunction<DataTable>(BusService.ExportListNotOutStock.ToString(), 
                    condition);

                IEFileTool iEFileTool = new IEFileTool();

                return iEFileTool.GetExcelFileResult("NotOutStock", "未出库超时报警.xls", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
