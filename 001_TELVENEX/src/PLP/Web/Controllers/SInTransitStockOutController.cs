/*
 * Serves the in-transit stock-out screen and the two ways codes reach the back-end service: one
 * scanned code at a time, or many rows from an uploaded Excel sheet. Both paths build Stock
 * objects and send them through the service agent under a BusService name. The upload path first
 * collapses rows that share a MATHU. It then copies any row errors the service returns onto that
 * collapsed table before showing them. A template action supplies the spreadsheet layout the
 * upload expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Entity.Sys;
using TELVENEX.PLP.Web.Models;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Convert;
using QMFrameWork.Common.Excel;
using QMFrameWork.Common.Extension;
using QMFrameWork.Common.Util;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// 在途出库Controller
    /// </summary>
    public class SInTransitStockOutController : TELVENEX.Common.Web.Controllers.QController
    {
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <returns>在途出库界面</returns>
        public ActionResult SInTransitStockOut()
        {
            MMStockModel da = new MMStockModel();
            return View(da);
        }
        /// <summary>
        /// 判断条码是否重复或无效
        /// </summary>
        /// <param name="MATHU">物料唯一码</param>
        /// <returns></returns>
        public ActionResult SSInTransitStockOut(string MATHU)
        {
            PublicModel<Stock> pModel = null;
            //调用的服务中的方法名称
            string serviceMethodName = string.Empty;
            ServiceAgent agent = GetServiceAgent();
            Stock stockInfo = new Stock();
            // The one scanned value fills both JBARCODE and MATHU, so the service receives the
            // same code under both fields.
            stockInfo.JBARCODE = MATHU;
            stockInfo.MATHU = MATHU;
            //赋值向后台传值的serviceMethodName
            serviceMethodName = BusService.SINTRANSITSTOCKOUT.ToString();
            try
            {
                pModel = agent.InvokeServiceFunction<PublicModel<Stock>>(serviceMethodName, stockInfo);
                // The service's message is returned as JSON when there is one, and an empty JSON
                // string otherwise, so an empty reply means the service reported nothing.
                if (!string.IsNullOrEmpty(pModel.msg)) return Json(pModel.msg);
                return Json("");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Excel导入Action
        /// </summary>
        /// <returns>导入界面</returns>
        [HandleException, HttpPost]
        public ActionResult ImportExcel()
        {
            DataTable dt = null;
            DataTable errDt = new DataTable();
            List<Stock> purchasePCList=new List<Stock>();
            DataResult<ImportMessage> re = null;
            // Path.GetFileName drops any directory part of the posted name, so only the bare file
            // name is joined to TempPath for reading and for the later delete.
            string fileName = Path.GetFileName(Request.Form["fileName"]);
            ServiceAgent agent = GetServiceAgent();

            // The finally block deletes the uploaded temp file whether the import succeeds or
            // throws.
            try
            {
                //将Excel读入表格  
                dt = GetTableByExcel("SStockOut", fileName, dt);

                // Rows are grouped by MATHU and the last row of each group wins, with groups kept
                // in first-appearance order: rows A(x), B, A(y) collapse to A with InfoError y,
                // then B.
                var res = dt.AsEnumerable().GroupBy(t => new
                {
                    MATHU = t.Field<string>("MATHU"),
                }).Select(m => new
                {
                    JBARCODE = m.Last().Field<string>("MATHU"),
                    InfoError = m.Last().Field<string>("InfoError")
                });
                // Clone copies only the columns, so errDt starts empty and holds just the
                // collapsed rows. The service list is built from errDt, so list positions and
                // errDt rows stay aligned.
                errDt = dt.Clone();
                foreach (var r in res.ToList())
                {
                    DataRow newRow = errDt.NewRow();
                    newRow["MATHU"] = r.JBARCODE;
                    newRow["InfoError"] = r.InfoError;
                    errDt.Rows.Add(newRow);
                }
                purchasePCList = BindHelper.ConvertToList<Stock>( errDt ).ToList();
                re = agent.InvokeServiceFunction<DataResult<ImportMessage>>(BusService.SINTRANSITSTOCKOUTBYEXCEL.ToString(), purchasePCList);
                if (re.Ex != null) throw re.Ex;
                if (re.Result.failureNum != 0)
                {
                    foreach (RowError error in re.Result.Errors)
                    {
                        // Error keys are used as 1-based positions into errDt: key 1 writes to row
                        // 0, the first collapsed row.
                        errDt.Rows[error.Key-1]["InfoError"] = error.Value;
                    }

                    ImportMessageModel model = new ImportMessageModel();
                    model.InfoName = "SStockOut";
                    model.ReturnUrl = "/SInTransitStockOut/SInTransitStockOut";
                    model.Message = re.Result;
                    model.ErrorDt = errDt;
                    return new TELVENEX.Common.Web.Controllers.MessageOutputController().OutputImportMessage(model);
                }
                else
                {
                    // With no failures, the insert and update counts are shown as a message and
                    // the stock-out screen is rendered again with a fresh model.
                    SetMessage(GetResourceValueByCode(re.MsgCode) + "，如下：<br/>新增" + re.Result.insertNum + "条，更新" + re.Result.updateNum + "条");
                    MMStockModel da = new MMStockModel();
                    return View("SInTransitStockOut", da);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // 删除临时文件
                System.IO.File.Delete(MvcApplication.TempPath + fileName);
            }
        }
        /// <summary>
        /// 获取模板文件
        /// </summary>
        /// <returns>文件路径</returns>

        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + @"Temp/";
                string fileName = "SStockOut.xls";
                // Url.Encode percent-encodes the non-ASCII download name for the response, while
                // the file sent is still Temp/SStockOut.xls under the application base directory.
                string reEncodedFileName = Url.Encode("在途出库导入模板.xls");  
                return File(path + fileName, "application/vnd.ms-excel", reEncodedFileName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
