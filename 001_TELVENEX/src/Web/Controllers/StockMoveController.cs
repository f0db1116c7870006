/*
 * Serves the stock-move screens. Page actions build an empty AllStationMoveModel for their views.
 * AJAX actions return partial views or grid JSON that refill parts of those pages, and two POST
 * actions send the move to the service layer. All data access in this controller goes through the
 * ServiceAgent from GetServiceAgent, with the operation chosen by a BusService or DictService name
 * string. An HU move first calls DivStorageBin, which fills in the source warehouse and bin for a
 * scanned HU, then posts through HuNoMoveSave. A bin-to-bin move lists a source bin's stocks
 * through DivStockList or DivStockList1 and posts the chosen keys through StockMove.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Entity;
using TELVENEX.PLP.Entity;
using TELVENEX.PLP.Web.Models.Bus;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.PLP.Web.Code;
using QMFrameWork.Data.Factory;
using System.Data.SqlClient;
using QMFrameWork.Exceptions;
using QMFrameWork.Common;
using TELVENEX.PLP.Web.Models.Bus.StoragIn;
using PLPCommon.Code;
using TELVENEX.PLP.Web;
using TELVENEX.PLP.Web.Models;
using TELVENEX.PLP.Entity.Bus;
using QMFrameWork.Data;
using TELVENEX.PLP.BLL.Bus;
using PLPCommon;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Web.Models.Bus;
using TELVENEX.Model.Bus;

namespace TELVENEX.Web.Controllers
{
    /// <summary>
    /// Relies on GetServiceAgent, CopyToModel, SetMessage and GetJsViewResult, which come from the
    /// QController base.
    /// </summary>
    public class StockMoveController:QController
    {
        /// <summary>
        /// Renders the all-station move page with a new, empty model.
        /// </summary>
        public ActionResult AllStationMove()
        {
            var loadmode = new AllStationMoveModel();
            return View(loadmode);
        }

        public ActionResult HuNoMove()
        {
            var loadmode = new AllStationMoveModel();
            // The HU move page starts with CORPID set to a single space rather than left null.
            loadmode.CORPID = " ";
            return View(loadmode);
        }

        /// <summary>
        /// 库存移库中输入HU时查询当前HU所在
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult DivStorageBin()
        {
            var loadmode = new AllStationMoveModel();
            Stock stock = new Stock();

            ServiceAgent sc = GetServiceAgent();
            DataResult<Stock> modelList = new DataResult<Stock>();
            bool buserFlag = false;
            try
            {
                // Takes at most the first 20 characters of the scanned value as the HU number; a
                // missing field throws here, before any lookup is made.
                string nHu = Request.Form["MATHU"];
                if (nHu.Length > 20) nHu = nHu.Substring(0, 20);
                modelList = sc.InvokeServiceFunction<DataResult<Stock>>(BusService.StockMove_GetHu.ToString(), nHu);
                // When the service finds no stock for the HU, the partial is still rendered, with
                // an empty model and no Userflag.
                if (modelList.Result != null)
                {
                    // A second service call checks the warehouse ID of the HU's stock. The source
                    // warehouse and bin are copied into the model only when it returns true, and
                    // they are what the save later posts as the old location.
                    buserFlag = sc.InvokeServiceFunction<bool>(DictService.StockMove_CheckCORPID.ToString(), modelList.Result.CORPID);
                    if (buserFlag)
                    {
                        loadmode.Userflag = "T";
                        loadmode.CORPID = modelList.Result.CORPID;
                        loadmode.CORPCODE = modelList.Result.CORPCODE;
                        loadmode.OLDBINID = modelList.Result.BINID;
                        loadmode.OLDBINNO = modelList.Result.BINNO;
                    }
                    else
                    {
                        // Userflag "F" marks the failed check; no bin is filled in, and CORPID
                        // gets a fixed value instead of the stock's warehouse.
                        loadmode.Userflag = "F";
                        loadmode.CORPID = "T";
                    }
                }
                return PartialView("HuNoInputUserControl", loadmode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存库存移库
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult HuNoMoveSave(AllStationMoveModel saveModel)
        {
            DataResult<int> iResult = new DataResult<int>();
            ServiceAgent sc = GetServiceAgent();
            StoragDynamic preModel = null;
            try
            {
                // Copies the posted form model into the StoragDynamic entity that the service
                // operation takes.
                preModel = CopyToModel<StoragDynamic, AllStationMoveModel>(saveModel);
                // As in DivStorageBin, the HU number is the first 20 characters of the scan.
                if (preModel.MATHU != null && preModel.MATHU.Length > 20)
                    preModel.MATHU = preModel.MATHU.Substring(0, 20);

                // Parsing the enum name and turning it back into a string yields the same
                // "StockMove_OnlyMove" name, which selects the service operation.
                iResult = sc.InvokeServiceFunction<DataResult<int>>(((BusService)Enum.Parse(typeof(BusService), BusService.StockMove_OnlyMove.ToString())).ToString(), preModel);
                // An exception carried inside the result is rethrown. A result that failed without
                // one is shown as a message on the HU move page, which is re-rendered with the
                // posted values.
                if (iResult.Ex != null)
                    throw iResult.Ex;
                if (!iResult.IsSuccess)
                {
                    SetMessage(iResult.Msg);
                    return View("HuNoMove", saveModel);
                }
                // On success the browser gets a script that alerts and then loads a fresh, empty
                // HU move page.
                return GetJsViewResult("alert('移库成功');window.location.href=\"/StockMove/HuNoMove\";");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 库存移库中更新目标库位
        /// </summary>
        /// <param name="NEWCORPID">目的库位仓库ID</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivStorage(string NEWCORPID)
        {
            var loadmode = new AllStationMoveModel();
            try
            {
                loadmode.CORPID = NEWCORPID;
                // Returns the bin input partial with CORPID set to the warehouse ID passed in, so
                // the bin choices can follow the selected warehouse.
                return PartialView("BinInputUserControl", loadmode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public ActionResult StockBetweenMove()
        {
            var loadmode = new AllStationMoveModel();
            return View(loadmode);
        }

        /// <summary>
        /// 库位间库存移库中加载库位下的stock
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult DivStockList()
        {
            var loadmode = new AllStationMoveModel();
            string pageName = "MoveInfo";
            ServiceAgent sc = GetServiceAgent();
            List<Stock> stockModels = null;
            List<SelectMoveModel> selectMovelist = new List<SelectMoveModel>();
            try
            {
                // Both IDs come from the posted form; the service returns the stocks held in that
                // bin of that warehouse.
                var stockBinID = Request.Form["OLDBINID"];//仓库二级表OID
                var corpid = Request.Form["CORPID"];//仓库一级表OID
                stockModels = sc.InvokeServiceFunction<List<Stock>>(((BusService)Enum.Parse(typeof(BusService), BusService.Stock_GetListById.ToString())).ToString(), corpid, stockBinID);

                // Each row keeps only the material ID, HU, material number and stock info ID. A
                // null list from the service would throw at this loop.
                foreach (var stockModel in stockModels)
                {
                    selectMovelist.Add(new SelectMoveModel
                    {
                        MATERIALID = stockModel.MATERIALID,
                        MATHU = stockModel.MATHU,
                        MATERIALNO = stockModel.MATERIALNO,
                        STOCKINFOID = stockModel.STOCKINFOID
                    });
                }

                loadmode.SelectMoveList = selectMovelist;
                loadmode.pagination = false;//不进行分页

                return PartialView("InputBinUserControl", loadmode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 库位间库存移库中加载库位下的stock
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult DivStockList1()
        {
            String pageName = "MoveInfo";
            ServiceAgent sc = GetServiceAgent();
            List<Stock> stockModels = null;
            List<SelectMoveModel> selectMovelist = new List<SelectMoveModel>();
            try
            {
                var stockBinID = Request.Form["OLDBINID"];//仓库二级表OID
                var corpid = Request.Form["CORPID"];//仓库一级表OID
                stockModels = sc.InvokeServiceFunction<List<Stock>>(((BusService)Enum.Parse(typeof(BusService), BusService.Stock_GetListById.ToString())).ToString(), corpid, stockBinID);
                // Numbers the rows from 1 in the order the service returned them, so three stocks
                // get SEQ 1, 2 and 3.
                int m = 1;
                foreach (var model in stockModels)
                {
                    model.SEQ = m;
                    m+=1;
                }
                // The grid JSON carries all rows in one response, with Total equal to their count.
                var result = new DateGridResult<Stock>();			
			    result.Rows = stockModels;
                result.Total = stockModels.Count;
                return Content(result.GetJsonSource());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 库位间库存移库
        /// </summary>
        /// <param name="saveModel"></param>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult StockMove(AllStationMoveModel saveModel)
        {
            DataResult<int> iResult = new DataResult<int>();
            ServiceAgent sc = GetServiceAgent();
            // selectKey holds the stocks chosen on the page and is passed unchanged, as one
            // string, in the STOCKS field.
            var selectKey = Request.Form["selectKey"];
            StoragDynamic preModel = null;
            try
            {
                preModel = CopyToModel<StoragDynamic, AllStationMoveModel>(saveModel);
                preModel.STOCKS = selectKey;
                // Same result handling as HuNoMoveSave, but with the PLP_StockMove operation and
                // the bin-to-bin page.
                iResult = sc.InvokeServiceFunction<DataResult<int>>(((BusService)Enum.Parse(typeof(BusService), BusService.PLP_StockMove.ToString())).ToString(), preModel);
                if (iResult.Ex != null)
                    throw iResult.Ex;
                if (!iResult.IsSuccess)
                {
                    SetMessage(iResult.Msg);
                    return View("StockBetweenMove", saveModel);
                }
                return GetJsViewResult("alert('移库成功');window.location.href=\"/StockMove/StockBetweenMove\";");
            }
            catch
            {
                // A bare throw keeps the original stack trace of the exception.
                throw;
            }
        }

        /// <summary>
        /// 库存移库中更新目标库位
        /// </summary>
        /// <param name="NEWCORPID">目的库位仓库ID</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivNewStorage(string NEWCORPID)
        {
            var loadmode = new AllStationMoveModel();
            try
            {
                // Sets NEWCORPID rather than CORPID, so the target bin partial works with the
                // destination warehouse.
                loadmode.NEWCORPID = NEWCORPID;
                return PartialView("NewBinInputUserControl", loadmode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 库存移库中更新原库位
        /// </summary>
        /// <param name="CORPID">原库位仓库ID</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult UpdateDivOldStorage(string CORPID)
        {
            var loadmode = new AllStationMoveModel();
            try
            {
                // Sets CORPID, the source warehouse, for the old bin partial; this is the
                // counterpart of UpdateDivNewStorage.
                loadmode.CORPID = CORPID;
                return PartialView("OldBinInputUserControl", loadmode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }





    }
}
