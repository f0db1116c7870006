/*
 * Serves two grids of difference records, a local set and a CW set, that share one flow. A list
 * action builds a CWDiffDealModel with a default date range and the URL the grid loads from; the
 * grid then calls a GetList action, which turns the posted model into a CWDiffDeal query plus
 * paging, calls a bus service through the ServiceAgent and returns the rows and total as JSON.
 * SetSelectBuffer saves the query criteria, and on a callBack request TryGetSelectBuffer may
 * replace the posted model with the saved ones. Process and delete actions send the
 * colon-separated selectKey form field to a service, store its message and re-render through the
 * "1" list action. Export actions filter a service DataTable by the selected OPERATESAPID values
 * and return it as Excel.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.Model.Bus;
using TELVENEX.MD.Entity;
using TELVENEX.PLP.BLL;
using TELVENEX.PLP.Entity;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.ServicesAgent;
using QMFrameWork.ActionExecute;
using QMFrameWork.Common.Escape;
using QMFrameWork.Common.Factory;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.Data.Cache;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace TELVENEX.Web.Controllers
{
    /// <summary>
    /// Each action creates its own ServiceAgent through GetServiceAgent, and all criteria passed
    /// between requests go through the select buffer helpers, so this controller keeps no fields of
    /// its own.
    /// </summary>
    public class DiffDealController : QController
    {
        /// <summary>
        /// Renders the local-set page with its grid pointed at GetList. This action never sets
        /// FirstInFlag, and GetList returns an empty grid when the request carries no FirstInFlag.
        /// </summary>
        [HandleException]
        public ActionResult DiffDealList(bool? callBack)
        {
            CWDiffDealModel parameter = new CWDiffDealModel();
            // With callBack true, the criteria saved by the last non-callback GetList or GetList1
            // call are restored, so the user comes back to the same filter; the default dates
            // below are then skipped.
            if (callBack ?? false)
                this.TryGetSelectBuffer<CWDiffDealModel>(ref parameter);
            else
            {
                // Only a first visit gets default dates. The range runs from two days before today
                // to today, both as date-only text; on the 10th of a month, for example, the range
                // is the 8th to the 10th.
                if (string.IsNullOrEmpty(parameter.STARTTIME))
                {
                    parameter.STARTTIME = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");
                    parameter.ENDTIME = DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            //设定"序号列"隐藏
            parameter.rownumbers = false;
            // The view takes this URL as the grid's data source, so this value decides which
            // GetList action answers the grid.
            parameter.url = "/DiffDeal/GetList";
            return this.View("DiffDealList", parameter);
        }

        /// <summary>
        /// Same as DiffDealList, except it sets FirstInFlag and points the grid at GetList1, which
        /// has no FirstInFlag gate. DiffDealProcess and DiffDealDelete re-render through this
        /// action, so after an action the grid loads data straight away.
        /// </summary>
        [HandleException]
        public ActionResult DiffDealList1(bool? callBack)
        {
            CWDiffDealModel parameter = new CWDiffDealModel();
            if (callBack ?? false)
                this.TryGetSelectBuffer<CWDiffDealModel>(ref parameter);
            else
            {
                if (string.IsNullOrEmpty(parameter.STARTTIME))
                {
                    parameter.STARTTIME = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");
                    parameter.ENDTIME = DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            // Any non-empty value marks the page as past its first entry; only emptiness is tested
            // by GetList and CWGetList.
            parameter.FirstInFlag = "ok";

            //设定"序号列"隐藏
            parameter.rownumbers = false;
            parameter.url = "/DiffDeal/GetList1";
            return this.View("DiffDealList", parameter);
        }


        /// <summary>
        /// Grid data source for DiffDealList1. It returns the page of local difference records that
        /// matches the normalized criteria, with no FirstInFlag gate.
        /// </summary>
        [HandleException]
        public ActionResult GetList1(bool? callBack)
        {
            CWDiffDealModel queryConditon = null;
            DataResult<DataPage> result = null;
            DataPage pageInfo = null;
            ServiceAgent agent = GetServiceAgent();
            CWDiffDeal parameter = null;
            try
            {
                queryConditon = this.GetModel<CWDiffDealModel>();
                //分页查询的情况
                if (callBack ?? false)
                {
                    // A callBack request (paging through the grid) takes the buffered criteria;
                    // any other request saves the posted ones. The criteria from this step are the
                    // ones the date rules below act on.
                    this.TryGetSelectBuffer(ref queryConditon);
                }
                else
                {
                    this.SetSelectBuffer(queryConditon);
                }
                // The equality tests are against "" only, so a null date skips both fill-ins. A
                // lone end date is copied into start and a lone start date into end, giving a
                // one-day range. ToShortDateString follows the server's culture, so the copied
                // text may not keep the posted format.
                if (queryConditon.STARTTIME == "" && queryConditon.ENDTIME != "")
                {
                    queryConditon.STARTTIME = Convert.ToDateTime(queryConditon.ENDTIME).ToShortDateString();
                }
                if (queryConditon.STARTTIME != "" && queryConditon.ENDTIME == "")
                {
                    queryConditon.ENDTIME = Convert.ToDateTime(queryConditon.STARTTIME).ToShortDateString();
                }
                if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && !string.IsNullOrEmpty(queryConditon.ENDTIME))
                {

                    // Only STARTTIME's length decides whether times are added to both ends.
                    // Date-only text such as "yyyy-MM-dd" has 10 characters and gets " 00:00:00"
                    // and " 23:59:59", so the whole end day is included. Text that already carries
                    // a time, at 19 characters, is longer than 14 and leaves both values as they
                    // are, even if ENDTIME has no time.
                    if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && queryConditon.STARTTIME.Length > 14)
                    {

                    }
                    else
                    {
                        queryConditon.STARTTIME = queryConditon.STARTTIME + " 00:00:00";
                        queryConditon.ENDTIME = queryConditon.ENDTIME + " 23:59:59";
                    }
                }
                // Paging is read from the same criteria object, after the buffer step and the date
                // changes.
                pageInfo = this.GetDataPage(queryConditon);
                parameter = this.CopyToModel<CWDiffDeal, CWDiffDealModel>(queryConditon);
                // CopyToModel maps the view model onto the entity that the LocalDiffDeal_Get
                // service takes as its filter, together with the page info.
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.LocalDiffDeal_Get, parameter, pageInfo);
                // An error reported by the service comes back in Ex rather than being thrown, so
                // it is raised here for the HandleException attribute to handle.
                if (result.Ex != null)
                    throw result.Ex;

                DateGridResult<CWDiffDeal> jsonGridResult = new DateGridResult<CWDiffDeal>();
                // Total is taken from RecordCount, and Rows come from deserializing the string
                // form of the inner Result into CWDiffDeal objects. The JSON sent back holds both
                // values.
                jsonGridResult.Total = result.Result.RecordCount;
                jsonGridResult.Rows = result.Result.Result.ToString().GetDeserialize<List<CWDiffDeal>>();
                return this.Content(jsonGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Grid data source for DiffDealList. Apart from the FirstInFlag gate it works exactly like
        /// GetList1 and calls the same LocalDiffDeal_Get service.
        /// </summary>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            CWDiffDealModel queryConditon = null;
            DataResult<DataPage> result = null;
            DataPage pageInfo = null;
            ServiceAgent agent = GetServiceAgent();
            CWDiffDeal parameter = null;
            try
            {
                queryConditon = this.GetModel<CWDiffDealModel>();
                // The test runs on the posted model before any buffer restore. A request without
                // FirstInFlag gets zero rows and saves no criteria, and this holds for callback
                // requests too.
                if (string.IsNullOrEmpty(queryConditon.FirstInFlag))
                {
                    //清除历史数据
                    DateGridResult<CWDiffDeal> nullData = new DateGridResult<CWDiffDeal>();
                    nullData.Total = 0;
                    nullData.Rows = new List<CWDiffDeal>();
                    return this.Content(nullData.GetJsonSource());
                }
                //分页查询的情况
                if (callBack ?? false)
                {
                    this.TryGetSelectBuffer(ref queryConditon);
                }
                else
                {
                    this.SetSelectBuffer(queryConditon);
                }
                if (queryConditon.STARTTIME == "" && queryConditon.ENDTIME != "")
                {
                    queryConditon.STARTTIME = Convert.ToDateTime(queryConditon.ENDTIME).ToShortDateString();
                }
                if (queryConditon.STARTTIME != "" && queryConditon.ENDTIME == "")
                {
                    queryConditon.ENDTIME = Convert.ToDateTime(queryConditon.STARTTIME).ToShortDateString();
                }
                if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && !string.IsNullOrEmpty(queryConditon.ENDTIME))
                {

                    if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && queryConditon.STARTTIME.Length > 14)
                    {

                    }
                    else
                    {
                        queryConditon.STARTTIME = queryConditon.STARTTIME + " 00:00:00";
                        queryConditon.ENDTIME = queryConditon.ENDTIME + " 23:59:59";
                    }
                }
                pageInfo = this.GetDataPage(queryConditon);
                parameter = this.CopyToModel<CWDiffDeal, CWDiffDealModel>(queryConditon);
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.LocalDiffDeal_Get, parameter, pageInfo);
                if (result.Ex != null)
                    throw result.Ex;

                DateGridResult<CWDiffDeal> jsonGridResult = new DateGridResult<CWDiffDeal>();
                jsonGridResult.Total = result.Result.RecordCount;
                jsonGridResult.Rows = result.Result.Result.ToString().GetDeserialize<List<CWDiffDeal>>();
                return this.Content(jsonGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult DiffDealProcess()
        {
            // selectKey holds the chosen record keys joined by colons, for example "a:b" becomes
            // ["a","b"]. An empty value gives a list with one empty string, a trailing colon adds
            // an empty last item, and a missing field makes Split throw.
            String selectKey = Request.Form["selectKey"];
            String[] selectList = selectKey.Split(":".ToCharArray());
            DataResult<Int32> result = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                // The keys go to DiffDealProcess_Execute as a list. The service's message is
                // stored through SetMessage for the page that is rendered next.
                result = agent.InvokeServiceFunction<DataResult<Int32>>(BusService.DiffDealProcess_Execute, selectList.ToList());
                this.SetMessage(result.Msg);
                // This is a direct method call, not a redirect: the page comes back from this POST
                // with callBack set, so the buffered criteria and FirstInFlag are kept.
                return DiffDealList1(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据删除
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult DiffDealDelete()
        {
            // Same key parsing as DiffDealProcess. The keys go to LocalDiffDealDelete_Execute, and
            // the page is re-rendered through DiffDealList1 with the saved criteria.
            String selectKey = Request.Form["selectKey"];
            String[] selectList = selectKey.Split(":".ToCharArray());
            DataResult<Int32> result = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                result = agent.InvokeServiceFunction<DataResult<Int32>>(BusService.LocalDiffDealDelete_Execute, selectList.ToList());
                this.SetMessage(result.Msg);
                return DiffDealList1(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Exports the local-set records as Excel. It reads the posted criteria directly and does
        /// not touch the select buffer.
        /// </summary>
        [HandleError]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            String selectKey = Request.Form["selectKey"];

            CWDiffDealModel currentModel = null;
            CWDiffDeal parameter = null;
            DataTable result = null;
            ServiceAgent agent = GetServiceAgent();

            try
            {
                currentModel = this.GetModel<CWDiffDealModel>();
                if (currentModel.STARTTIME == "" && currentModel.ENDTIME != "")
                {
                    currentModel.STARTTIME = Convert.ToDateTime(currentModel.ENDTIME).ToShortDateString();
                }
                if (currentModel.STARTTIME != "" && currentModel.ENDTIME == "")
                {
                    currentModel.ENDTIME = Convert.ToDateTime(currentModel.STARTTIME).ToShortDateString();
                }
                // Unlike the grid actions there is no length check: whenever both dates are
                // non-empty, times are added to both ends, so posted values that already contain a
                // time would get a second one.
                if (currentModel.STARTTIME != "" && currentModel.ENDTIME != "")
                {
                    currentModel.STARTTIME = currentModel.STARTTIME + " 00:00:00";
                    currentModel.ENDTIME = currentModel.ENDTIME + " 23:59:59";
                }
                parameter = this.CopyToModel<CWDiffDeal, CWDiffDealModel>(currentModel);
                // The whole colon-joined key string is passed to LocalDiffDealExcel_Get in
                // OPERATESAPID; the rows are then filtered again below by each key.
                parameter.OPERATESAPID = selectKey;
                result = agent.InvokeServiceFunction<DataTable>(BusService.LocalDiffDealExcel_Get, parameter);
                // An empty selectKey exports every row the service returned. Otherwise only rows
                // whose OPERATESAPID equals one of the keys are kept.
                if (selectKey != "")
                {
                    DataView dv = new DataView(result);
                    string strFilter = "";
                    string[] strOPERATESAPID = selectKey.Split(":".ToCharArray());
                    foreach (string ss in strOPERATESAPID)
                    {

                        // Each key becomes one equality test in a DataView filter expression, and
                        // doubling single quotes keeps a quote inside a key part of the literal.
                        // For "a:b" the loop builds " OPERATESAPID='a' or OPERATESAPID='b' or".
                        strFilter = strFilter + " OPERATESAPID='" + ss.Replace("'", "''") + "' or";
                    }
                    if (strFilter != "")
                    {
                        // Removing the last two characters drops the final "or", so "a:b" leaves "
                        // OPERATESAPID='a' or OPERATESAPID='b' " as a valid expression.
                        strFilter = strFilter.Remove(strFilter.Length - 2, 2);
                    }
                    dv.RowFilter = strFilter;
                    // ToTable copies the rows that pass the filter into a new table, and that
                    // table is the one exported.
                    result = dv.ToTable();
                }
                IEFileTool fileTool = new IEFileTool();
                // IEFileTool builds the file response from the table; "CWDiffDeal" is passed with
                // the download file name.
                return fileTool.GetExcelFileResult("CWDiffDeal", "SAP差异信息.xls", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renders the CW-set page with its grid pointed at CWGetList, using the same callBack and
        /// default-date rules as DiffDealList.
        /// </summary>
        [HandleException]
        public ActionResult CWDiffDealList(bool? callBack)
        {
            CWDiffDealModel parameter = new CWDiffDealModel();
            if (callBack ?? false)
                this.TryGetSelectBuffer<CWDiffDealModel>(ref parameter);
            else
            {
                if (string.IsNullOrEmpty(parameter.STARTTIME))
                {
                    parameter.STARTTIME = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");
                    parameter.ENDTIME = DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            //设定"序号列"隐藏
            parameter.rownumbers = false;
            parameter.url = "/DiffDeal/CWGetList";
            return this.View("CWDiffDealList", parameter);
        }

        /// <summary>
        /// CW counterpart of DiffDealList1: it sets FirstInFlag and points the grid at CWGetList1.
        /// CWDiffDealProcess and CWDiffDealDelete re-render through it.
        /// </summary>
        [HandleException]
        public ActionResult CWDiffDealList1(bool? callBack)
        {
            CWDiffDealModel parameter = new CWDiffDealModel();
            if (callBack ?? false)
                this.TryGetSelectBuffer<CWDiffDealModel>(ref parameter);
            else
            {
                if (string.IsNullOrEmpty(parameter.STARTTIME))
                {
                    parameter.STARTTIME = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");
                    parameter.ENDTIME = DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            parameter.FirstInFlag = "ok";

            //设定"序号列"隐藏
            parameter.rownumbers = false;
            parameter.url = "/DiffDeal/CWGetList1";
            return this.View("CWDiffDealList", parameter);
        }


        /// <summary>
        /// CW counterpart of GetList1, with the same buffer and date rules, but it queries
        /// CWDiffDeal_Get.
        /// </summary>
        [HandleException]
        public ActionResult CWGetList1(bool? callBack)
        {
            CWDiffDealModel queryConditon = null;
            DataResult<DataPage> result = null;
            DataPage pageInfo = null;
            ServiceAgent agent = GetServiceAgent();
            CWDiffDeal parameter = null;
            try
            {
                queryConditon = this.GetModel<CWDiffDealModel>();
                //分页查询的情况
                if (callBack ?? false)
                {
                    this.TryGetSelectBuffer(ref queryConditon);
                }
                else
                {
                    this.SetSelectBuffer(queryConditon);
                }
                if (queryConditon.STARTTIME == "" && queryConditon.ENDTIME != "")
                {
                    queryConditon.STARTTIME = Convert.ToDateTime(queryConditon.ENDTIME).ToShortDateString();
                }
                if (queryConditon.STARTTIME != "" && queryConditon.ENDTIME == "")
                {
                    queryConditon.ENDTIME = Convert.ToDateTime(queryConditon.STARTTIME).ToShortDateString();
                }
                if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && !string.IsNullOrEmpty(queryConditon.ENDTIME))
                {

                    if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && queryConditon.STARTTIME.Length > 14)
                    {

                    }
                    else
                    {
                        queryConditon.STARTTIME = queryConditon.STARTTIME + " 00:00:00";
                        queryConditon.ENDTIME = queryConditon.ENDTIME + " 23:59:59";
                    }
                }
                pageInfo = this.GetDataPage(queryConditon);
                parameter = this.CopyToModel<CWDiffDeal, CWDiffDealModel>(queryConditon);
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.CWDiffDeal_Get, parameter, pageInfo);
                if (result.Ex != null)
                    throw result.Ex;

                DateGridResult<CWDiffDeal> jsonGridResult = new DateGridResult<CWDiffDeal>();
                jsonGridResult.Total = result.Result.RecordCount;
                jsonGridResult.Rows = result.Result.Result.ToString().GetDeserialize<List<CWDiffDeal>>();
                return this.Content(jsonGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// CW counterpart of GetList, with the same FirstInFlag gate and date rules, querying
        /// CWDiffDeal_Get.
        /// </summary>
        [HandleException]
        public ActionResult CWGetList(bool? callBack)
        {
            CWDiffDealModel queryConditon = null;
            DataResult<DataPage> result = null;
            DataPage pageInfo = null;
            ServiceAgent agent = GetServiceAgent();
            CWDiffDeal parameter = null;
            try
            {
                queryConditon = this.GetModel<CWDiffDealModel>();
                // As in GetList, a request without FirstInFlag returns an empty grid before any
                // criteria are saved.
                if (string.IsNullOrEmpty(queryConditon.FirstInFlag))
                {
                    //清除历史数据
                    DateGridResult<CWDiffDeal> nullData = new DateGridResult<CWDiffDeal>();
                    nullData.Total = 0;
                    nullData.Rows = new List<CWDiffDeal>();
                    return this.Content(nullData.GetJsonSource());
                }
                //分页查询的情况
                if (callBack ?? false)
                {
                    this.TryGetSelectBuffer(ref queryConditon);
                }
                else
                {
                    this.SetSelectBuffer(queryConditon);
                }
                if (queryConditon.STARTTIME == "" && queryConditon.ENDTIME != "")
                {
                    queryConditon.STARTTIME = Convert.ToDateTime(queryConditon.ENDTIME).ToShortDateString();
                }
                if (queryConditon.STARTTIME != "" && queryConditon.ENDTIME == "")
                {
                    queryConditon.ENDTIME = Convert.ToDateTime(queryConditon.STARTTIME).ToShortDateString();
                }
                if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && !string.IsNullOrEmpty(queryConditon.ENDTIME))
                {

                    if (!string.IsNullOrEmpty(queryConditon.STARTTIME) && queryConditon.STARTTIME.Length > 14)
                    {

                    }
                    else
                    {
                        queryConditon.STARTTIME = queryConditon.STARTTIME + " 00:00:00";
                        queryConditon.ENDTIME = queryConditon.ENDTIME + " 23:59:59";
                    }
                }
                pageInfo = this.GetDataPage(queryConditon);
                parameter = this.CopyToModel<CWDiffDeal, CWDiffDealModel>(queryConditon);
                result = agent.InvokeServiceFunction<DataResult<DataPage>>(BusService.CWDiffDeal_Get, parameter, pageInfo);
                if (result.Ex != null)
                    throw result.Ex;

                DateGridResult<CWDiffDeal> jsonGridResult = new DateGridResult<CWDiffDeal>();
                jsonGridResult.Total = result.Result.RecordCount;
                jsonGridResult.Rows = result.Result.Result.ToString().GetDeserialize<List<CWDiffDeal>>();
                return this.Content(jsonGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        [HttpPost]
        [HandleException]
        public ActionResult CWDiffDealProcess()
        {
            // Same colon-separated key parsing as DiffDealProcess; the keys go to
            // CWDiffDealProcess_Execute.
            String selectKey = Request.Form["selectKey"];
            String[] selectList = selectKey.Split(":".ToCharArray());
            DataResult<Int32> result = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                result = agent.InvokeServiceFunction<DataResult<Int32>>(BusService.CWDiffDealProcess_Execute, selectList.ToList());
                this.SetMessage(result.Msg);
                // Re-renders the CW page with the buffered criteria, so its grid reloads from
                // CWGetList1.
                return CWDiffDealList1(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据删除
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult CWDiffDealDelete()
        {
            // Same key parsing as the other actions; the keys go to CWDiffDealDelete_Execute,
            // followed by a re-render through CWDiffDealList1.
            String selectKey = Request.Form["selectKey"];
            String[] selectList = selectKey.Split(":".ToCharArray());
            DataResult<Int32> result = null;
            ServiceAgent agent = GetServiceAgent();
            try
            {
                result = agent.InvokeServiceFunction<DataResult<Int32>>(BusService.CWDiffDealDelete_Execute, selectList.ToList());
                this.SetMessage(result.Msg);
                return CWDiffDealList1(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// CW counterpart of ExportExcel, with the same date handling and OPERATESAPID filtering.
        /// It reads its table from DiffDealExcel_Get and names the download differently.
        /// </summary>
        [HttpPost]
        [HandleError]
        public ActionResult CWExportExcel()
        {
            String selectKey = Request.Form["selectKey"];

            CWDiffDealModel currentModel = null;
            CWDiffDeal parameter = null;
            DataTable result = null;
            ServiceAgent agent = GetServiceAgent();

            try
            {
                currentModel = this.GetModel<CWDiffDealModel>();
                if (currentModel.STARTTIME == "" && currentModel.ENDTIME != "")
                {
                    currentModel.STARTTIME = Convert.ToDateTime(currentModel.ENDTIME).ToShortDateString();
                }
                if (currentModel.STARTTIME != "" && currentModel.ENDTIME == "")
                {
                    currentModel.ENDTIME = Convert.ToDateTime(currentModel.STARTTIME).ToShortDateString();
                }
                if (currentModel.STARTTIME != "" && currentModel.ENDTIME != "")
                {
                    currentModel.STARTTIME = currentModel.STARTTIME + " 00:00:00";
                    currentModel.ENDTIME = currentModel.ENDTIME + " 23:59:59";
                }
                parameter = this.CopyToModel<CWDiffDeal, CWDiffDealModel>(currentModel);
                parameter.OPERATESAPID = selectKey;
                result = agent.InvokeServiceFunction<DataTable>(BusService.DiffDealExcel_Get, parameter);
                if (selectKey != "")
                {
                    DataView dv = new DataView(result);
                    string strFilter = "";
                    string[] strOPERATESAPID = selectKey.Split(":".ToCharArray());
                    foreach (string ss in strOPERATESAPID)
                    {

                        strFilter = strFilter + " OPERATESAPID='" + ss.Replace("'", "''") + "' or";
                    }
                    if (strFilter != "")
                    {
                        strFilter = strFilter.Remove(strFilter.Length - 2, 2);
                    }
                    dv.RowFilter = strFilter;
                    result = dv.ToTable();
                }
                IEFileTool fileTool = new IEFileTool();
                // The same "CWDiffDeal" value is passed to IEFileTool as in the local-set export;
                // only the download name differs.
                return fileTool.GetExcelFileResult("CWDiffDeal", "财务接口差异信息.xls", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 下载导入模板
        /// </summary>
        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from the Temp folder under the application base directory.
                string reportpath = AppDomain.CurrentDomain.BaseDirectory + @"Temp/";//Excel模板路径
                string fileName = "CWDiffDeal.xls";
                // File only builds a FilePathResult, so a missing template is not detected inside
                // this try; it fails when the result is written. Url.Encode applies to the
                // download name only, not to the path on disk.
                return File(reportpath + fileName, "application/vnd.ms-excel", Url.Encode("差异导入模板.xls"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
