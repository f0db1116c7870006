/*
 * Serves the move-record report: a list page, a JSON data endpoint for its grid, and an Excel
 * export. MoveList builds the page model with a default creation-date range and points the grid at
 * GetList. GetList reads the query from the request, saves it in the select buffer or restores it
 * from there, then asks the report service for one page and returns the rows as grid JSON.
 * ExportExcel calls a separate service function for the full result and can narrow it to chosen
 * IDs before building an .xls file. Service errors returned in the result object are rethrown so
 * the HandleException attribute deals with them.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Common.Web.Models;
using TELVENEX.Report.Web.Models;
using TELVENEX.Report.Entity;
using TELVENEX.Report.BLL;
using TELVENEX.MD.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common;
using QMFrameWork.Log;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Util;
using QMFrameWork.WebUI.Util.Excel;
using TELVENEX.Common.Web;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
using System.Data;

namespace TELVENEX.Report.Web.Controllers
{
      public class ReportMoveMaterialController : QController
    {

            /// <summary>
            /// 移库记录列表
            /// </summary>
            /// <param name="callBack"></param>
            /// <returns></returns> 
            [HandleException]
            public ActionResult MoveList(bool? callBack)
            {
                MoveMaterialModel model = new MoveMaterialModel();

                // The buffered query is restored only when callBack is true; false or a missing
                // value leaves a fresh model.
                if (callBack.GetValueOrDefault() && callBack != null)
                {
                    TryGetSelectBuffer(ref model);
                }

                ReportHelper repHelper = new ReportHelper();
                QueryTimeRangeModel rangTime = repHelper.GetQueryTimeRange(-2d);
                // These assignments come after the restore, so any creation dates taken from the
                // buffer are replaced by the default range.
                model.CREATEDATEBEGIN = rangTime.BeginDate;
                model.CREATEDATEEND = rangTime.EndDate;
                model.rownumbers = true;
                model.url = "/ReportMoveMaterial/GetList";
                return View("MoveList", model);
            }

            /// <summary>
            /// 获取移库记录数据
            /// </summary>
            /// <param name="callBack"></param>
            /// <returns></returns>
            [HandleException]
            public ActionResult GetList(bool? callBack)
            {

                List<MoveMaterialModel> models = new List<MoveMaterialModel>();
                MoveMaterialModel model = null;

                DataPage pagein = null;
                ServiceAgent agent = GetServiceAgent();

                MoveMaterialInfo info = null;

                DataResult<DataPage> result = null;

                try
                {
                    model = GetModel<MoveMaterialModel>(); 

                    // When FirstInFlag is empty, an empty grid (Total 0, no rows) is returned
                    // without calling the service, so a request that lacks the flag never runs a
                    // query.
                    if (string.IsNullOrEmpty(model.FirstInFlag))
                    {
                        DateGridResult<MoveMaterialInfo> gridResult = new DateGridResult<MoveMaterialInfo>();
                        gridResult.Total = 0;
                        gridResult.Rows = new List<MoveMaterialInfo>();
                        return Content(gridResult.GetJsonSource());
                    }

                    DateGridResult<MoveMaterialInfo> returnResult = new DateGridResult<MoveMaterialInfo>();

                    // A callback request reuses the saved query, while any other request stores
                    // the current one; the store is what a later MoveList or GetList callback
                    // reads back.
                    if (callBack.GetValueOrDefault() && callBack != null)
                    {
                        TryGetSelectBuffer(ref model);

                    }
                    else
                    {
                        SetSelectBuffer(model);
                    }
                    // The paging settings are taken after the buffer step, so a restored query
                    // also brings its own page values.
                    pagein = GetDataPage(model);


                    info = CopyToModel<MoveMaterialInfo, MoveMaterialModel>(model);

                    returnResult = new DateGridResult<MoveMaterialInfo>();


                    result = agent.InvokeServiceFunction<DataResult<DataPage>>(ReportService.MoveMaterial_GetList.ToString(), info, pagein);
                    if (result.Ex != null) throw result.Ex;
                    // Total is the service's full RecordCount, not the number of rows deserialized
                    // here, and the rows arrive as a serialized string that must be parsed into
                    // MoveMaterialInfo objects.
                    returnResult.Total = result.Result.RecordCount;
                    returnResult.Rows = result.Result.Result.ToString().GetDeserialize<List<MoveMaterialInfo>>();
                    return Content(returnResult.GetJsonSource());
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }


            /// <summary>
            /// Returns true when both creation dates are given, or only the begin date; false when
            /// only the end date is given; with neither date it is true only if at least one of the
            /// twelve other filters is non-empty. Example: begin empty, end set gives false; both
            /// empty and MATERIALNO set gives true.
            /// </summary>
            bool ValidateDate(MoveMaterialInfo condition)
            {
                if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
                {

                    return true;

                }
                else
                {
                    if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
                    {
                        if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALNO) || !string.IsNullOrEmpty(condition.NEWBINNO) ||
                            !string.IsNullOrEmpty(condition.OLDBINNO) || !string.IsNullOrEmpty(condition.NEWLINENO) || !string.IsNullOrEmpty(condition.LINENO) ||
                            !string.IsNullOrEmpty(condition.CORPCODE) || !string.IsNullOrEmpty(condition.NEWCORPCODE) || !string.IsNullOrEmpty(condition.WERKSNO) || !string.IsNullOrEmpty(condition.NEWWERKSNO)
                            || !string.IsNullOrEmpty(condition.USERDES) || !string.IsNullOrEmpty(condition.DYNAMICSTATUS) )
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
         
            [HandleException ]
            [HttpPost]
            public ActionResult ExportExcel()
            {

                MoveMaterialModel model = null;
                MoveMaterialInfo info = null;
                DataTable dt = null;
                ServiceAgent agent = GetServiceAgent();
                // ids is a colon-separated list of row IDs; when empty, every row returned by the
                // service is exported.
                var ids = Request.Params["ids"];
                try
                {

                    model = GetModel<MoveMaterialModel>();

                    info = CopyToModel<MoveMaterialInfo, MoveMaterialModel>(model);


                    dt = agent.InvokeServiceFunction<DataTable>(ReportService.MoveMaterial_ExportExcel.ToString(), info);


                    if (!string.IsNullOrEmpty(ids))
                    {
                        DataView dv = new DataView(dt);
                        string wherestr = "";
                        string[] ID = ids.Split(":".ToCharArray());    
                         foreach (string id in ID)
                        {
                            // Single quotes inside an ID are doubled so the value stays within its
                            // quoted literal in the DataView filter expression.
                            wherestr = wherestr + " ID="+"'"+id.Replace("'", "''")+"'" + " or"; 
                        }
                        if (wherestr != "")
                        {
                            // Drops the trailing "or". Example: ids "a:b" builds " ID='a' or
                            // ID='b' or", which becomes " ID='a' or ID='b' ".
                            wherestr = wherestr.Remove(wherestr.Length - 2, 2);
                        }
                        dv.RowFilter = wherestr;
                         dt = dv.ToTable();

                    }

                    IEFileTool tool = new IEFileTool();
                    // The file name gets the current date in yyyy-MM-dd form, so each day's export
                    // has a distinct name.
                    return tool.GetExcelFileResult("MoveMaterial", "移库记录信息"+ DateTime.Now.ToString("yyyy-MM-dd")+".xls", dt);
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }

    }
}
