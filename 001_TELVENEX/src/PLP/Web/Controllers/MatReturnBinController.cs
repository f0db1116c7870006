/*
 * Serves two pages for returning material to a stock bin: a return from another warehouse (Corp)
 * and a return from the production line (Build). The page actions render empty models. The lookup
 * actions pass the entered number unchanged to the service agent and send the reply back as JSON
 * text. The execute actions copy the posted model into a BuildReturnBinInfo and call a service
 * function. If the result carries an exception they rethrow it; otherwise they set a success
 * message and render the matching page again with a fresh model. Each action gets its own agent
 * from GetServiceAgent, so no agent state is shared between requests.
 */
using System;

using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.Web.Models; 
using TELVENEX.PLP.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI; 
using System.Web.Mvc;
using TELVENEX.MD.Entity;
using TELVENEX.PLP.BLL.Bus;
using TELVENEX.PLP.BLL.Basic;
using PLPCommon;
using TELVENEX.PLP.Web.Models.Bus;
using QMFrameWork.WebUI.DataGrid;


namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// 备货库退内部从别的仓库退到备货库 ，和厂内退从产线退到备货库
    /// </summary>
    public class MatReturnBinController : QController
    {
        /// <summary>
        /// Builds the page from a new empty model; ExeCorpReturnBin also ends by calling this, so
        /// after a return the form comes back blank.
        /// </summary>
        public ActionResult MatCorpReturnBin()
        {
            return View("MatCorpReturnBin", new MatCorpReturnBinModel());
        }
        /// <summary>
        /// Same for the line-return page, which ExeBuildReturnBin renders again after a successful
        /// return.
        /// </summary>
        public ActionResult MatBuildReturnBin()
        {
            return View("MatBuildReturnBin", new MatBuildReturnBinModel());
        }

        /// <summary>
        /// An empty JSON string when the stock knows the batch number, else the message.
        /// </summary>
        [HandleException]
        public ActionResult CheckBath(string bathno)
        {
            ServiceAgent agent = GetServiceAgent();
            try
            {
                // The batch number goes to the service unchanged, null included, and the service's
                // string reply is wrapped with Json.
                return Json(agent.InvokeServiceFunction<string>("MatReturnBin_CheckBath", bathno));
            }
            catch (Exception ex)
            {
                // A failure from the service leaves the action as an exception instead of a JSON
                // reply.
                throw ex;
            }
        }

        /// <summary>
        /// 厂内退退料
        /// </summary>
        /// <param name="binModel"></param>
        /// <returns></returns>
        [HttpPost, HandleException]
        public ActionResult ExeBuildReturnBin(MatBuildReturnBinModel binModel)
        {
            // Unlike ExeCorpReturnBin, this fills one set of fields whatever the length of No, and
            // leaves JBarCode and IsCheckLoc unset.
            BuildReturnBinInfo returnBinInfo = new BuildReturnBinInfo();
            ServiceAgent agent = GetServiceAgent();
            try
            {
                returnBinInfo.NoKind = binModel.NoKind;
                returnBinInfo.NoKind = binModel.NoKind;
                returnBinInfo.StockInfoID = binModel.StockInfoID;
                // The form names map to other names here: No to MaterialNo, NoID to MaterialID,
                // Corp to CorpNo, Factory to WerksNo, StorageBinID to BinID and StorageBin to
                // BinNO.
                returnBinInfo.MaterialNo = binModel.No;
                returnBinInfo.MaterialID = binModel.NoID;
                returnBinInfo.CorpID = binModel.CorpID;
                returnBinInfo.CorpNo = binModel.Corp;
                returnBinInfo.WerksID = binModel.FactoryID;
                returnBinInfo.WerksNo = binModel.Factory;
                returnBinInfo.BinID = binModel.StorageBinID;
                returnBinInfo.BinNO = binModel.StorageBin;
                returnBinInfo.ReturnReason = binModel.StoreReturnReason;
                returnBinInfo.ReturnReasonDes = binModel.ReturnReasonDes;
                returnBinInfo.Batch = binModel.BatchNo;
                returnBinInfo.MatCount = binModel.Amount;
                // The service reports failure in DataResult.Ex rather than throwing, so the next
                // line turns it into an exception; the bool value itself is never read.
                TELVENEX.Entity.DataResult<bool> done = agent.InvokeServiceFunction<TELVENEX.Entity.DataResult<bool>>("MatReturnBin_ExeBuildReturnBin", returnBinInfo);
                if (done.Ex != null) throw done.Ex;
                // Reached only when Ex is null; the message shows the number as the user typed it.
                SetMessage("退库成功：" + binModel.No);
                return MatBuildReturnBin();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 根据入库通知单号或物料条码来获取对应的信息
        /// </summary>
        /// <param name="no">no代表入库通知单或物料条码</param>
        [HandleException]
        public ActionResult GetStockInfoByNO(string no)
        {
            // An empty or null number throws; any other number gives what it is (package or part) as JSON.
            ServiceAgent agent = GetServiceAgent();
            try
            {
                if (string.IsNullOrEmpty(no))
                {
                    throw new Exception("号码不能为空！");
                }
                else if (no.Length < 20)
                {
                    // Both branches send the same number to MatReturnBin_GetReturnData; the
                    // BuildReturnBinInfo is serialized by JsonConvertHelper and returned as raw
                    // Content, not through Json.
                    return Content(QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(agent.InvokeServiceFunction<BuildReturnBinInfo>("MatReturnBin_GetReturnData", no)));
                }
                else
                {
                    return Content(QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(agent.InvokeServiceFunction<BuildReturnBinInfo>("MatReturnBin_GetReturnData", no)));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
 
        }
        [HttpPost, HandleException]
        public ActionResult ExeCorpReturnBin(MatCorpReturnBinModel binModel)
        {
            // The warehouse return reuses the same BuildReturnBinInfo type as the line return and
            // is sent to a different service function.
            BuildReturnBinInfo returnBinInfo = new BuildReturnBinInfo();
            ServiceAgent agent = GetServiceAgent();
            try
            {
                returnBinInfo.NoKind = binModel.NoKind;
                // A number of 20 characters or more after Trim is taken as a bar code: the whole
                // string goes to StockInfoID and the first 20 characters after Trim go to JBarCode. A
                // null No throws here.
                if (binModel.No.Trim().Length >= 20)
                {
                    returnBinInfo.NoKind = binModel.NoKind;
                    returnBinInfo.StockInfoID = binModel.No;
                    // Example: "  12345678901234567890AB" trims to 22 characters, so JBarCode is
                    // "12345678901234567890", while StockInfoID keeps the untrimmed string with
                    // its leading spaces.
                    returnBinInfo.JBarCode = binModel.No.Trim().Substring(0, 20);
                    // In this branch BinID takes StorageBin, whereas the other branch takes
                    // StorageBinID for BinID and StorageBin for BinNO.
                    returnBinInfo.BinID = binModel.StorageBin;
                    // The check-location flag is sent as the string "1" or "0", not as a bool.
                    returnBinInfo.IsCheckLoc = binModel.IsCheckLoc ? "1" : "0";
                    returnBinInfo.ReturnReason = binModel.StoreReturnReason;
                    returnBinInfo.ReturnReasonDes = binModel.ReturnReasonDes;
                    returnBinInfo.MatCount = binModel.Amount;                    
                }
                else
                {
                    returnBinInfo.NoKind = binModel.NoKind;
                    returnBinInfo.MaterialNo = binModel.No;
                    returnBinInfo.MaterialID = binModel.NoID;
                    returnBinInfo.CorpID = binModel.CorpID;
                    returnBinInfo.CorpNo = binModel.Corp;
                    returnBinInfo.WerksID = binModel.FactoryID;
                    returnBinInfo.WerksNo = binModel.Factory;
                    returnBinInfo.BinID = binModel.StorageBinID;
                    returnBinInfo.BinNO = binModel.StorageBin;
                    returnBinInfo.ReturnReason = binModel.StoreReturnReason;
                    returnBinInfo.ReturnReasonDes = binModel.ReturnReasonDes;
                    returnBinInfo.Batch = binModel.BatchNo;
                    returnBinInfo.MatCount = binModel.Amount;
                    returnBinInfo.IsCheckLoc = binModel.IsCheckLoc ? "1" : "0";
                }
                
                // Failure handling matches ExeBuildReturnBin: a non-null Ex is rethrown before any
                // message is set.
                TELVENEX.Entity.DataResult<bool> done = agent.InvokeServiceFunction<TELVENEX.Entity.DataResult<bool>>("MatReturnBin_ExeCorpReturnBin", returnBinInfo);
                if (done.Ex != null) throw done.Ex;
                SetMessage("退库成功：" + binModel.No);
                return MatCorpReturnBin();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        [HandleException]
        public ActionResult GetCorpReturnBinData(string no)
        {
            ServiceAgent agent = GetServiceAgent();
            try
            {
                // GetCorpReturnBinData follows the same rules as GetStockInfoByNO: an empty number
                // throws and any other number gives what it is as JSON.
                if (string.IsNullOrEmpty(no))
                {
                    throw new Exception("号码不能为空！");
                }
                else if (no.Length < 20)
                {
                    // Like GetStockInfoByNO, both length branches call MatReturnBin_GetReturnData
                    // with the unchanged number.
                    return Content(QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(agent.InvokeServiceFunction<BuildReturnBinInfo>("MatReturnBin_GetReturnData", no)));
                }
                else
                {
                    return Content(QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(agent.InvokeServiceFunction<BuildReturnBinInfo>("MatReturnBin_GetReturnData", no)));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }         
 
        }
    }
}
