/*
 * Backs a report query page and its Excel export. CompQueryList renders the view with a default
 * created-date window and points the grid at GetList. GetList turns the posted model into a
 * CompQueryInfo condition plus a DataPage and asks the report service for one page, returning rows
 * and a total as JSON. ExportExcel sends the same kind of condition, without paging, to a second
 * service function and streams the DataTable back as an .xls file. Search conditions are kept
 * between requests through SetSelectBuffer and TryGetSelectBuffer, so a request with callBack=true
 * replays the last search.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using System.Data;
using QMFrameWork.Data;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using TELVENEX.Report.Entity;
using TELVENEX.ServicesAgent;
using TELVENEX.Common.Web;
using TELVENEX.Entity;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// Page controller built on QController, from which GetModel, GetServiceAgent, GetDataPage,
    /// CopyToModel and the select-buffer helpers come, since this class does not declare them.
    /// </summary>
    public class ReportCompQueryController : TELVENEX.Common.Web.Controllers.QController
    {
        [HandleException]
        public ActionResult CompQueryList(bool? callBack)
        {
            TELVENEX.Report.Web.Models.CompQueryModel model = GetModel<TELVENEX.Report.Web.Models.CompQueryModel>();
            // Only an explicit true restores the buffered search; null or false keeps the freshly
            // bound model.
            if (callBack != null && callBack == true)
            {
                TryGetSelectBuffer<TELVENEX.Report.Web.Models.CompQueryModel>(ref model);
            }
            //2月之内的范围
            TELVENEX.Common.Web.ReportHelper helper = new ReportHelper();
            TELVENEX.Common.Web.Models.QueryTimeRangeModel range = helper.GetQueryTimeRange(-2);
            // These assignments run after the buffer restore, so the view always opens with the
            // default window from GetQueryTimeRange(-2), even when older buffered dates existed.
            model.CREATEDATEBEGIN = range.BeginDate;
            model.CREATEDATEEND = range.EndDate;
            model.rownumbers = true;
            model.checkbox = false;
            // The grid loads its data from this address, which routes to GetList below.
            model.url = "/ReportCompQuery/GetList";
            return View("CompQueryList", model);
        }
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<TELVENEX.Report.Web.Models.CompQueryModel> list = new List<TELVENEX.Report.Web.Models.CompQueryModel>();
            TELVENEX.Report.Web.Models.CompQueryModel model = null;
            DataPage page = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                CompQueryInfo condition = null;
                model = GetModel<TELVENEX.Report.Web.Models.CompQueryModel>();
                // An empty FirstInFlag marks the grid's first load. It gets an empty result with
                // Total 0, and the service is not called, so the page opens without running a
                // query.
                if (string.IsNullOrEmpty(model.FirstInFlag))
                {
                    //模型是第一次访问
                    DateGridResult<CompQueryInfo> noResult = new DateGridResult<CompQueryInfo>();
                    noResult.Total = 0;
                    noResult.Rows = new List<CompQueryInfo>();
                    return Content(noResult.GetJsonSource());
                }
                // With callBack true, the buffered conditions replace the bound ones. Otherwise
                // the bound conditions are stored, so a later callback request can repeat this
                // search.
                if (callBack != null && callBack.Value == true)
                {
                    //缓存查询条件
                    TryGetSelectBuffer<TELVENEX.Report.Web.Models.CompQueryModel>(ref model);
                }
                else
                {
                    //缓存查询条件
                    SetSelectBuffer<TELVENEX.Report.Web.Models.CompQueryModel>(model);
                }
                //分页对象
                page = GetDataPage(model);
                //转换成查询条件
                condition = CopyToModel<CompQueryInfo, TELVENEX.Report.Web.Models.CompQueryModel>(model);
                //结果
                DateGridResult<CompQueryInfo> result = new DateGridResult<CompQueryInfo>();
                //1调用服务获取数据
                DataResult<DataPage> rs = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.GetReportCompQueryList.ToString(), new object[] { condition, page });
                // The service returns failures in Ex instead of throwing them. Rethrowing here
                // lets HandleException deal with them rather than letting the code go on to read a
                // missing Result.
                if (rs.Ex != null) { throw rs.Ex; }
                result.Total = rs.Result.RecordCount;
                // Result.Result holds the rows as a JSON string, and they are deserialized into
                // CompQueryInfo. Total comes separately from RecordCount so the grid can show the
                // full count across pages.
                result.Rows = JsonConvertHelper.GetDeserialize<List<CompQueryInfo>>(rs.Result.Result.ToString());
                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Checks the created-date pair. Both set gives true. Only begin set gives true, so an
        /// open-ended range passes. Only end set gives false. Both empty gives true only when at
        /// least one of the other listed filters is filled. For example, with empty dates and BATCH
        /// set the result is true; with empty dates and nothing else set it is false.
        /// </summary>
        private bool ValidateDate(CompQueryInfo condition)
        {
            //判断一定要结束日期必及开始日期，
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                //两者都有则跳过
                return true;
            }
            else
            {
                //都为空
                if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
                {
                    //第一查询必须有除先进先出条件和日期条件 则跳过
                    if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID) ||
                         !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.BINID) ||
                         !string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.LIFNR_MAKE) ||
                         !string.IsNullOrEmpty(condition.BATCH) || !string.IsNullOrEmpty(condition.CARRIER) ||
                         !string.IsNullOrEmpty(condition.REQUESTTIMEBEGIN) || !string.IsNullOrEmpty(condition.REQUESTTIMEEND) ||
                         !string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEBEGIN) || !string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEEND))
                    {
                        //其它条件
                        return true;
                    }
                    else
                    {
                        // Neither created date nor any other listed filter was given, so the query
                        // has nothing to narrow it.
                        return false;
                    }

                }
                else
                {
                    // At this point exactly one of the two dates is set. Only the case of an end
                    // without a begin is rejected.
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

        /// <summary>
        /// Same rule as ValidateDate, applied to the OUTSTORAGEBINDATE pair. Here the created-date
        /// fields count among the other filters, and the out-storage pair does not.
        /// </summary>
        private bool ValidateDate1(CompQueryInfo condition)
        {
            //判断一定要结束日期必及开始日期，
            if (!string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEBEGIN) && !string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEEND))
            {
                //两者都有则跳过
                return true;
            }
            else
            {
                //都为空
                if (string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEBEGIN) && string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEEND))
                {
                    //第一查询必须有除先进先出条件和日期条件 则跳过
                    if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID) ||
                         !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.BINID) ||
                         !string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.LIFNR_MAKE) ||
                         !string.IsNullOrEmpty(condition.BATCH) || !string.IsNullOrEmpty(condition.CARRIER) ||
                         !string.IsNullOrEmpty(condition.REQUESTTIMEBEGIN) || !string.IsNullOrEmpty(condition.REQUESTTIMEEND) ||
                         !string.IsNullOrEmpty(condition.CREATEDATEBEGIN) || !string.IsNullOrEmpty(condition.CREATEDATEEND))
                    {
                        //其它条件
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    // One date is set here; an end date with no begin date fails and a begin date
                    // alone passes.
                    if (string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEBEGIN) && !string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEEND))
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

        /// <summary>
        /// Same rule again, applied to the REQUESTTIME pair. Both the created-date and out-storage
        /// fields count as other filters.
        /// </summary>
        private bool ValidateDate2(CompQueryInfo condition)
        {
            //判断一定要结束日期必及开始日期，
            if (!string.IsNullOrEmpty(condition.REQUESTTIMEBEGIN) && !string.IsNullOrEmpty(condition.REQUESTTIMEEND))
            {
                //两者都有则跳过
                return true;
            }
            else
            {
                //都为空
                if (string.IsNullOrEmpty(condition.REQUESTTIMEBEGIN) && string.IsNullOrEmpty(condition.REQUESTTIMEEND))
                {
                    //第一查询必须有除先进先出条件和日期条件 则跳过
                    if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID) ||
                         !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.BINID) ||
                         !string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.LIFNR_MAKE) ||
                         !string.IsNullOrEmpty(condition.BATCH) || !string.IsNullOrEmpty(condition.CARRIER) ||
                         !string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEBEGIN) || !string.IsNullOrEmpty(condition.OUTSTORAGEBINDATEEND) ||
                         !string.IsNullOrEmpty(condition.CREATEDATEBEGIN) || !string.IsNullOrEmpty(condition.CREATEDATEEND))
                    {
                        //其它条件
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    // As in the other two checks, only a missing begin date with a present end
                    // date fails.
                    if (string.IsNullOrEmpty(condition.REQUESTTIMEBEGIN) && !string.IsNullOrEmpty(condition.REQUESTTIMEEND))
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
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {            
            // Unlike GetList, export ignores FirstInFlag and the select buffer. It uses exactly
            // what was posted with this request.
            TELVENEX.Report.Web.Models.CompQueryModel model = null;
            TELVENEX.Report.Entity.CompQueryInfo condition = null;
            DataTable table = null;
            //服务代理
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                model = GetModel<TELVENEX.Report.Web.Models.CompQueryModel>();
                condition = CopyToModel<CompQueryInfo, TELVENEX.Report.Web.Models.CompQueryModel>(model);
                // No DataPage is passed, and the service returns the result as one DataTable
                // rather than JSON. The file therefore holds whatever that function returns for
                // the condition.
                table = serviceAgent.InvokeServiceFunction<DataTable>(ReportService.GetReportCompQueryListToEXCEL.ToString(), new object[] { condition });
                IEFileTool tool = new IEFileTool();
                // The download name is a fixed prefix followed by the server's current date in
                // yyyy-MM-dd form, with the .xls extension.
                return tool.GetExcelFileResult("CompQuery", "综合查询信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", table);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
