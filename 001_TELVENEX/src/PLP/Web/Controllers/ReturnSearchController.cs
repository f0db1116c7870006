/*
 * Searches return records in a paged grid and exports them to Excel. GetList saves or replays the
 * query like the other list controllers. It calls the ReturnSearch_GetList service only when
 * ValidateDate accepts the filters, and otherwise answers with an empty grid. ExportExcel sends
 * the posted filters straight to ReturnSearch_GetExport, with no filter check and no paging, and
 * returns the table as an .xls file.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.PLP.Web.Models;
using TELVENEX.PLP.BLL.Business;
using TELVENEX.PLP.Entity;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.Entity.Business;
using TELVENEX.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Util;
using System.Data;
namespace TELVENEX.PLP.Web.Controllers
{
    public class ReturnSearchController : QController
    {
        [HandleException]
        public ActionResult ReturnSearchList(bool? callBack)
        {
            ReturnSearchModel model = new ReturnSearchModel();
            if (callBack ?? false)
            {
                this.TryGetSelectBuffer(out model);
            }
            // The grid shows row numbers, has no checkbox column and loads its data from GetList.
            model.rownumbers = true;
            model.checkbox = false;
            model.url = "/ReturnSearch/GetList";
            return View("ReturnSearchList", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<ReturnSearchModel> list = new List<ReturnSearchModel>();
            ReturnSearchModel model = null;
            DataPage page = null;
            ServiceAgent agent = GetServiceAgent();
            ReturnSearchInfo condition = null;
            DataResult<DataPage> result = null;
            try
            {
                model = GetModel<ReturnSearchModel>();
                // A callBack request reuses the buffered query; otherwise the posted query is
                // stored for a later callBack.
                if (callBack ?? false)
                {
                    this.TryGetSelectBuffer(out model);
                }
                else
                {
                    this.SetSelectBuffer(model);
                }
                page = GetDataPage(model);
                condition = CopyToModel<ReturnSearchInfo, ReturnSearchModel>(model);
                DateGridResult<ReturnSearchInfo> dataSource = new DateGridResult<ReturnSearchInfo>();
                // When the filters are rejected the service is not called, and the grid gets Total
                // 0 and no rows.
                if (ValidateDate(condition))
                {
                    result = agent.InvokeServiceFunction<DataResult<DataPage>>("ReturnSearch_GetList", condition, page);
                    if (result.Ex != null) throw result.Ex;

                    dataSource.Total = result.Result.RecordCount;
                    dataSource.Rows = JsonConvertHelper.GetDeserialize<List<ReturnSearchInfo>>(result.Result.Result.ToString());
                }
                else
                {
                    dataSource.Total = 0;
                    dataSource.Rows = new List<ReturnSearchInfo>();
                }
                return Content(dataSource.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decides whether a query is narrow enough to run. Both dates set: accepted. Neither date:
        /// accepted only if MATHU, MATERIALID, BINID, CORPID or USERDES is set. Only an end date:
        /// rejected. Only a begin date: accepted. For example, an empty form returns false, and a
        /// form with only BINID returns true.
        /// </summary>
        private bool ValidateDate(ReturnSearchInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                return true;
            }
            else
            {
                if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
                {
                    if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID) || !string.IsNullOrEmpty(condition.BINID) || !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.USERDES))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Reached when exactly one date is set; only the end-date-only case is
                    // refused.
                    if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            ReturnSearchModel model = null;
            ReturnSearchInfo condition = null;
            DataTable dt = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                model = GetModel<ReturnSearchModel>();
                condition = CopyToModel<ReturnSearchInfo, ReturnSearchModel>(model);
                // Unlike GetList, the export skips ValidateDate and the select buffer, so it runs
                // with whatever filters were posted, even none.
                dt = agent.InvokeServiceFunction<DataTable>("ReturnSearch_GetExport", condition);
                IEFileTool fileTool = new IEFileTool();
                // The download name is the fixed prefix, then today's date in yyyy-MM-dd form,
                // then .xls.
                return fileTool.GetExcelFileResult("ReturnSearch", "退货信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dt);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




    }

}
