/*
 * Serves a stock report screen and its drill-down detail screen, plus an Excel export for each.
 * Each page action builds a grid model whose url points at its JSON data action: StockExistList
 * feeds GetList, and StockExistDetailList builds a GetDetailList url that carries the same
 * query-string ids. The data actions save the query conditions through SetSelectBuffer on a fresh
 * query and restore them through TryGetSelectBuffer when callBack is true. Rows come from report
 * and dictionary service calls through the ServiceAgent and are returned as grid JSON or as
 * DataTables for export.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Data;

using TELVENEX.Report.Entity;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;
using TELVENEX.Report.Web.Models;

using QMFrameWork.WebUI;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Log;
using QMFrameWork.Data;
using QMFrameWork.Data.Attributes;
using QMFrameWork.Common;





using TELVENEX.MD.Entity.Dict;
using QMFrameWork.Common.Serialization;
using TELVENEX.Entity;



namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// The data and export actions get a ServiceAgent from the base controller and call report or
    /// dictionary service functions by name; no action queries data itself.
    /// </summary>
    public class ReportStockExistController : QController
    {

        #region 库存报表
         /// <summary>
        /// 库存报表画面
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult StockExistList(bool? callBack)
        {
            StockExistModel m = GetModel<StockExistModel>();
            // With callBack=true, the conditions buffered earlier for StockExistModel are applied
            // to the model, so the form reopens with the last submitted query.
            if (callBack == true)
            {
                TryGetSelectBuffer<StockExistModel>(ref m); 
            }
            // The grid shows row numbers and allows single-row selection without checkboxes, and
            // it loads its rows from GetList.
            m.rownumbers = true;
            m.url = "/ReportStockExist/GetList";
            m.singleSelect = true;
            m.checkbox = false;
            return View("StockExistList", m);
        }
        /// <summary>
        /// 主列表的数据源，数据
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<StockExistModel> dtblist = new List<StockExistModel>();
            StockExistModel model = null;
            DataPage dp = null;
            ServiceAgent sa = GetServiceAgent();
            StockExistInfo condition = null;
            try
            {
                model = GetModel<StockExistModel>();
                //没有输入查询条件，不进行查询
                if (string.IsNullOrEmpty(model.FirstInFlag))
                {
                    // An empty FirstInFlag gives an empty grid with Total 0 and no rows, and the
                    // report service is never called.
                    DateGridResult<StockExistInfo> dts = new DateGridResult<StockExistInfo>();
                    dts.Total = 0;
                    dts.Rows = new List<StockExistInfo>();
                    return Content(dts.GetJsonSource());
                }

                // A fresh query saves its conditions for later callBack requests, while a callBack
                // request replaces the posted model with the saved conditions.
                if (callBack == true)
                {
                    TryGetSelectBuffer<StockExistModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<StockExistModel>(model);
                }
                // Paging info is read from the model before the model is copied into the
                // StockExistInfo condition that is sent with it to the service.
                dp = GetDataPage(model);
                condition = CopyToModel<StockExistInfo, StockExistModel>(model);
                DateGridResult<StockExistInfo> gridResult = new DateGridResult<StockExistInfo>();
                DataResult<DataPage> retMessage = sa.InvokeServiceFunction<DataResult<DataPage>>(ReportService.StockExistGetList.ToString(), condition, dp);  
                // Service errors come back in Ex rather than being thrown, so they are rethrown
                // here and the request fails instead of reading a missing result.
                if (retMessage.Ex != null) throw retMessage.Ex;
                // Total comes from RecordCount, and Rows come from the string form of Result,
                // deserialized as JSON into StockExistInfo items.
                gridResult.Total = retMessage.Result.RecordCount;
                gridResult.Rows =JsonConvertHelper.GetDeserialize< List<StockExistInfo>>(retMessage.Result.Result .ToString ()) ;
                return Content(gridResult.GetJsonSource());   

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 验证画面输入的查询条件是否符合要求
        /// </summary>
        /// <param name="condition">条件（materialno、线、工厂、时间2选3）</param>
        /// <returns>true：符合；false：不符合</returns>
        private bool ValidateDate(StockExistInfo condition)
        {
            //连续范围：查询，时间不能为空
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                // When both the begin and the end date are set, the input is valid whatever the
                // other fields hold.
                return true;
            }
            else
            {
                //为空
                if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
                {
                    // With no dates at all, the input is valid only if at least one of the
                    // factory, material, line or corp ids is given; for example, all four empty
                    // returns false.
                    if (!string.IsNullOrEmpty(condition.WERKSID) || !string.IsNullOrEmpty(condition.MATERIALID) || !string.IsNullOrEmpty(condition.LINEID) || !string.IsNullOrEmpty(condition.CORPID))//不能全为空
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else//不为空，则终止时间不为空
                {

                    // Exactly one date is set at this point, and only an end date without a begin
                    // date is rejected, so a begin date alone passes.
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

        #endregion

        #region 库存明细
        /// <summary>
        /// 库存明细画面
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult StockExistDetailList(bool? callBack)
        {
            // The ids come straight from the query string and are then resolved to codes through
            // dictionary services. The material, factory and corp lookups always run, while the
            // bin and line lookups are skipped for empty ids and fall back to empty codes.
            ServiceAgent sa = GetServiceAgent();
            StockExistDetailModel m = new StockExistDetailModel();
            m.MATERIALID = Request.QueryString["MATERIALID"];
            m.WERKSID = Request.QueryString["WERKSID"];
            m.LINEID = Request.QueryString["LINEID"];
            m.BINID = Request.QueryString["BINID"];
            m.CORPID = Request.QueryString["CORPID"];
            m.DYNAMICSTATUS = Request.QueryString["status"];

            // The matsort codes 03, 02 and 01 map to sort-type labels, and any other value, or
            // none, leaves SORTTYPE empty. GetDetailList repeats this mapping, so the two must
            // change together.
            if (Request.QueryString["matsort"] == "03")
            {
                m.SORTTYPE = "自制件";
            }
            else if (Request.QueryString["matsort"] == "02")
            {
                m.SORTTYPE = "CKD";
            }
            else if (Request.QueryString["matsort"] == "01")
            {
                m.SORTTYPE = "LC";
            }
            else
            {
                m.SORTTYPE = "";
            }


            //根据物料主键查询物料编码
            Material material = sa.InvokeServiceFunction<Material>(DictService.GetMaterial.ToString(), new Material() { MATERIALID = m.MATERIALID });
            m.MATERIALNO = material.MATERIALNO;
            //根据工厂主键查询工厂编码
            Factory factory = sa.InvokeServiceFunction<Factory>(DictService.GetFactoryById.ToString(), new Factory() { WerksId = m.WERKSID });
            m.WERKSNO = factory.WerksNo;

            //根据库存区域主键查询编码
            if (!string.IsNullOrEmpty(m.BINID))
            {
                StorageBin bin = sa.InvokeServiceFunction<StorageBin>(DictService.GetStorageBin.ToString(), new StorageBin() { BINID = m.BINID });
                m.BINNO = bin.BINNO;
            }
            else
            {
                m.BINNO = "";
            }
            //公司主键查询公司编码
            Corp corp = sa.InvokeServiceFunction<Corp>(DictService.GetDictLgort.ToString(), new Corp() { CORPID = m.CORPID });
            m.CORPCODE = corp.CORPCODE;
            //路线主键查询路线编号
            if (!string.IsNullOrEmpty(m.LINEID))
            {
                Line line = sa.InvokeServiceFunction<Line>(DictService.GetLine.ToString(), new Line() { LINEID = m.LINEID });
                m.LINENO = line.LINENO;
            }
            else
            {
                m.LINENO = "";
            }
            

            //点击查询时：TRUE,
            //点击翻页时：新创建BUFFER，不调用TryGetSelectBuffer，用Model
            if (callBack == true)
            {
                // The buffered conditions are applied after the lookups, so on callBack they take
                // precedence over the values just set.
                TryGetSelectBuffer<StockExistDetailModel>(ref m);
            }
            // The data url forwards the raw query-string values, not the looked-up codes, so
            // GetDetailList receives the same ids and matsort code and redoes the mapping itself.
            m.url = "/ReportStockExist/GetDetailList?MATERIALID=" + Request.QueryString["MATERIALID"] 
                                                      + "&WERKSID=" + Request.QueryString["WERKSID"] 
                                                     + "&LINEID=" + Request.QueryString["LINEID"] 
                                                     + "&BINID=" + Request.QueryString["BINID"] 
                                                     + "&CORPID=" + Request.QueryString["CORPID"] 
                                                    + "&status=" + Request.QueryString["status"] 
                                                    + "&matsort=" + Request.QueryString["matsort"] ;

            // Paging is off, which fits GetDetailList returning the full list without setting
            // Total.
            m.pagination = false;
            return View("StockExistDetailList", m);
        }

        /// <summary>
        /// 库存明细数据源
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetDetailList(bool? callBack)
        {
            List<StockExistDetailModel> dtblist = new List<StockExistDetailModel>();
            StockExistDetailModel model = null;
            ServiceAgent sa = GetServiceAgent();
            StockExistDetailInfo condition = null;
            try
            {
                model = GetModel<StockExistDetailModel>();

                // The query-string ids overwrite whatever the posted model carried for these
                // fields.
                model.MATERIALID = Request.QueryString["MATERIALID"];
                model.WERKSID = Request.QueryString["WERKSID"];
                model.BINID = Request.QueryString["BINID"];
                model.CORPID = Request.QueryString["CORPID"];
                model.LINEID = Request.QueryString["LINEID"];
                model.DYNAMICSTATUS = Request.QueryString["status"];


                if (Request.QueryString["matsort"] == "03")
                {
                    model.SORTTYPE = "自制件";
                }
                else if (Request.QueryString["matsort"] == "02")
                {
                    model.SORTTYPE = "CKD";
                }
                else if (Request.QueryString["matsort"] == "01")
                {
                    model.SORTTYPE = "LC";
                }
                else
                {
                    model.SORTTYPE = "";
                }

                // Unlike GetList, this action has no FirstInFlag check, so every request queries
                // the service.
                if (callBack == true)
                {
                    TryGetSelectBuffer<StockExistDetailModel>(ref model);
                }
                else
                {
                    SetSelectBuffer<StockExistDetailModel>(model);
                }
                condition = CopyToModel<StockExistDetailInfo, StockExistDetailModel>(model);
                // The whole list comes back from one call with no DataPage.
                List<StockExistDetailInfo> dtb = sa.InvokeServiceFunction<List<StockExistDetailInfo>>(ReportService.StockExistGetDetailList.ToString(),condition);
                DateGridResult<StockExistDetailInfo> dt = new DateGridResult<StockExistDetailInfo>();
                dt.Rows = dtb;
                return Content(dt.GetJsonSource());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 导到EXCEL
        [HandleException]
        [HttpPost]
        public ActionResult ExportExcel()
        {
            StockExistModel model = null;
            StockExistInfo condition = null;
            DataTable dtb = null;

            ServiceAgent sa = GetServiceAgent();
            try
            {
                // The export skips the select buffer and FirstInFlag, copies the posted model into
                // the condition as it is, and the service returns a DataTable ready for the file.
                model = GetModel<StockExistModel>();
                condition = CopyToModel<StockExistInfo, StockExistModel>(model);            
                dtb = sa.InvokeServiceFunction<DataTable>(ReportService.StockExistExportExcel.ToString(),condition);
                IEFileTool ieFile = new IEFileTool();
                // The file name is the label, then the current server date in yyyy-MM-dd form,
                // then .xls.
                return ieFile.GetExcelFileResult("StockExist", "库存信息" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dtb);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        [HttpPost]
        [HandleException]
        public ActionResult ExportStockDetail()
        {

            StockExistDetailModel model = null;
            StockExistDetailInfo condition = null;
            DataTable dtb = null;

            ServiceAgent sa = GetServiceAgent();
            try
            {
                model = GetModel<StockExistDetailModel>();
                condition = CopyToModel<StockExistDetailInfo, StockExistDetailModel>(model);
                // The begin and end dates are set explicitly after the copy, because the detail
                // export condition carries them in indate and enddate.
                condition.indate = model.CREATEDATEBEGIN;
                condition.enddate = model.CREATEDATEEND;
                dtb = sa.InvokeServiceFunction<DataTable>(ReportService.StockExistExportStockExistDetail.ToString(),condition);
                IEFileTool ieFile = new IEFileTool();
                return ieFile.GetExcelFileResult("StockExistDetail", "库存明细信息" + System.DateTime.Now.ToString("yyyy-MM-dd") + ".xls", dtb);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion 导EXCEL
    }
}
