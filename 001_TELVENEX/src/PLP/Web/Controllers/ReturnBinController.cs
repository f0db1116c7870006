/*
 * Serves the return-to-bin screens for the build area and the corp area, each with a record form
 * and a count form that also posts a list of motor codes. Each Exe action copies the posted model
 * into a BuildReturnBinInfo and sends it to a named remote function through the ServiceAgent. It
 * then shows the returned Msg with SetMessage and renders a blank form by calling the matching
 * view action. Throughout, the entered number picks the path: after trimming, 20 or more
 * characters is read as a barcode and cut to its first 20, and anything shorter is read as a part
 * number. The Get actions answer the page's lookups with a DataTable serialized to JSON.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.PLP.Entity;
using TELVENEX.PLP.Web.Models;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// Actions share no fields: each one gets its own ServiceAgent from GetServiceAgent.
    /// </summary>
    public class ReturnBinController : QController
    {
        public ActionResult CorpReturnBinRecord()
        {
            return View("CorpReturnBinRecord", new CorpReturnBinModel());
        }

        public ActionResult CorpReturnBinCount()
        {
            var model = new CorpReturnBinModel();
            // Seeds ReturnMotorList with a JSON grid payload of total zero and no rows;
            // ExeCorpReturnBinCount later deserializes this same field as the list of motor codes.
            model.ReturnMotorList = "{ \"total\":\" 0\", \"rows\":[]}";
            return View("CorpReturnBinCount", model);
        }

        public ActionResult BuildReturnBinRecord()
        {
            // One empty list instance backs both dropdowns, so the bin and workstation selections
            // start with no options.
            var worklist = new List<SelectListItem>();
            ViewData["BINNO"] = worklist;
            ViewData["WorkStation"] = worklist;
            return View("BuildReturnBinRecord", new BuildReturnBinModel());
        }

        public ActionResult BuildReturnBinCount()
        {
            // The same empty dropdown setup as BuildReturnBinRecord.
            var worklist = new List<SelectListItem>();
            ViewData["BINNO"] = worklist;
            ViewData["WorkStation"] = worklist;
            return View("BuildReturnBinCount", new BuildReturnBinModel());
        }

        [HttpPost]
        public ActionResult ExeBuildReturnBin(BuildReturnBinModel binModel)
        {
            // Only the fields of the chosen branch are set; every other field of the info object
            // keeps its default.
            var buildReturnBin = new BuildReturnBinInfo();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                buildReturnBin.NoKind = binModel.NoKind;
                // No is trimmed before the length test, so it must not be null. Example: a
                // 24-character scan takes this branch and only its first 20 characters go into
                // JBarCode, while a 12-character part number takes the else branch.
                if (binModel.No.Trim().Length >= 20)
                {
                    buildReturnBin.NoKind = binModel.NoKind;
                    // Stock row, bin, reason, amount and workstation are passed through as posted;
                    // only the number is trimmed and cut.
                    buildReturnBin.StockInfoID = binModel.StockInfoID;
                    buildReturnBin.JBarCode = binModel.No.Trim().Substring(0, 20);
                    buildReturnBin.BinID = binModel.StorageBinID;
                    buildReturnBin.BinNO = binModel.StorageBin;
                    buildReturnBin.ReturnReason = binModel.StoreReturnReason;
                    buildReturnBin.ReturnReasonDes = binModel.ReturnReasonDes;
                    buildReturnBin.MatCount = binModel.Amount;
                    buildReturnBin.WorkStationID = binModel.WorkStatID;
                    buildReturnBin.WorkStationNo = binModel.WorkStationNo;
                }
                else
                {
                    // A part number sends only MaterialNo and NoKind; bin, reason, amount and
                    // workstation are not copied on this path.
                    buildReturnBin.MaterialNo = binModel.No.Trim();
                }
                // After booking, a fresh BuildReturnBinRecord view shows the service's message, not
                // the posted model, so entered values are not echoed back.
                SetMessage(serviceAgent.InvokeServiceFunction<TELVENEX.Entity.DataResult>("ReturnBin_BuildReturnBin", buildReturnBin).Msg);
                return BuildReturnBinRecord();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 退货上架扫描
        /// </summary>
        /// <param name="binModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ExeBuildReturnBinCount(BuildReturnBinModel binModel)
        {
            var buildReturnBin = new BuildReturnBinInfo();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                buildReturnBin.NoKind = binModel.NoKind;
                // Each element's MotorCode is joined with commas, and null or empty entries are
                // skipped. Example: codes "A1", "", "B2" build "A1,B2," and the trailing comma is
                // then cut to give "A1,B2".
                var materiallist = JsonConvertHelper.GetDeserialize<List<BuildReturnBinInfo>>(binModel.ReturnMotorList);
                var MotorCodelist = "";
                foreach (var motorCode in materiallist)
                {
                    if (!string.IsNullOrEmpty(motorCode.MotorCode))
                    {
                        MotorCodelist = MotorCodelist + motorCode.MotorCode + ",";
                    }
                }

                // The check keeps Substring away from an empty string, where Length - 1 would be
                // -1; with no codes MotorCode is sent as an empty string.
                if (!string.IsNullOrEmpty(MotorCodelist))
                    MotorCodelist = MotorCodelist.Substring(0, MotorCodelist.Length - 1);

                buildReturnBin.MotorCode = MotorCodelist;

                // The same split as ExeBuildReturnBin, except that the workstation fields are not
                // sent on either path.
                if (binModel.No.Trim().Length >= 20)
                {
                    buildReturnBin.NoKind = binModel.NoKind;
                    buildReturnBin.StockInfoID = binModel.StockInfoID;
                    buildReturnBin.JBarCode = binModel.No.Trim().Substring(0, 20);
                    buildReturnBin.BinID = binModel.StorageBinID;
                    buildReturnBin.BinNO = binModel.StorageBin;
                    buildReturnBin.ReturnReason = binModel.StoreReturnReason;
                    buildReturnBin.ReturnReasonDes = binModel.ReturnReasonDes;
                    buildReturnBin.MatCount = binModel.Amount;
                }
                else
                {
                    buildReturnBin.MaterialNo = binModel.No.Trim();
                }

                // Calls the same remote function as ExeBuildReturnBin, now also carrying
                // MotorCode, and then renders the count form blank.
                SetMessage(serviceAgent.InvokeServiceFunction<TELVENEX.Entity.DataResult>("ReturnBin_BuildReturnBin", buildReturnBin).Msg);
                return BuildReturnBinCount();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult GetStockInfoByNO(string no, string flag)
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // Null or empty input is rejected, but a string of spaces passes this check, trims
                // to an empty string and goes to the part lookup.
                if (string.IsNullOrEmpty(no))
                {
                    throw new Exception("号码不能为空！");
                }

                // A barcode (20 or more characters) answers its stock row, a part number its part.
                if (no.Trim().Length >= 20)
                {
                    return Content(JsonConvertHelper.GetSerializes(serviceAgent.InvokeServiceFunction<System.Data.DataTable>("ReturnBin_GetStockByHu", no.Trim().Substring(0, 20))));
                }
                else
                {
                    return Content(JsonConvertHelper.GetSerializes(serviceAgent.InvokeServiceFunction<System.Data.DataTable>("ReturnBin_GetMaterialByNo", no.Trim())));
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }



        /// <summary>
        /// 保存备货区退货入库
        /// </summary>
        /// <param name="binModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ExeCorpReturnBin(CorpReturnBinModel binModel)
        {
            var buildReturnBin = new BuildReturnBinInfo();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                buildReturnBin.NoKind = binModel.NoKind;
                if (binModel.No.Trim().Length >= 20)
                {
                    buildReturnBin.NoKind = binModel.NoKind;
                    // The whole untrimmed number goes into StockInfoID and StorageBin goes into
                    // BinID, while only the trimmed first 20 characters go into JBarCode.
                    buildReturnBin.StockInfoID = binModel.No;
                    buildReturnBin.JBarCode = binModel.No.Trim().Substring(0, 20);
                    buildReturnBin.BinID = binModel.StorageBin;
                    // The check-location checkbox is sent as the string "1" or "0" on both paths.
                    buildReturnBin.IsCheckLoc = binModel.IsCheckLoc ? "1" : "0";
                    buildReturnBin.ReturnReason = binModel.StoreReturnReason;
                    buildReturnBin.ReturnReasonDes = binModel.ReturnReasonDes;
                    buildReturnBin.MatCount = binModel.Amount;
                }
                else
                {
                    // For a part number, warehouse, bin, factory and batch are all trimmed, so
                    // each must be non-null here. On this path the bin goes into BinNO instead of
                    // BinID.
                    buildReturnBin.MaterialNo = binModel.No.Trim();
                    buildReturnBin.CorpID = binModel.CorpID.Trim();
                    buildReturnBin.BinNO = binModel.StorageBin.Trim();
                    buildReturnBin.WerksID = binModel.FactoryID.Trim();
                    buildReturnBin.Batch = binModel.BatchNo.Trim();
                    buildReturnBin.MatCount = binModel.Amount;
                    buildReturnBin.IsCheckLoc = binModel.IsCheckLoc ? "1" : "0";
                    buildReturnBin.ReturnReason = binModel.StoreReturnReason;
                    buildReturnBin.ReturnReasonDes = binModel.ReturnReasonDes;
                }
                SetMessage(serviceAgent.InvokeServiceFunction<TELVENEX.Entity.DataResult>("ReturnBin_CorpReturnBin", buildReturnBin).Msg);
                // The user sees the outcome only as the service's Msg, and the form comes back
                // empty.
                return CorpReturnBinRecord();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        [HttpPost]
        public ActionResult ExeCorpReturnBinCount(CorpReturnBinModel binModel)
        {
            var buildReturnBin = new BuildReturnBinInfo();
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // Motor codes are joined exactly as in ExeBuildReturnBinCount.
                var materiallist = JsonConvertHelper.GetDeserialize<List<BuildReturnBinInfo>>(binModel.ReturnMotorList);
                var MotorCodelist = "";
                foreach (var motorCode in materiallist)
                {
                    if (!string.IsNullOrEmpty(motorCode.MotorCode))
                    {
                        MotorCodelist = MotorCodelist + motorCode.MotorCode + ",";
                    }
                }

                if (!string.IsNullOrEmpty(MotorCodelist))
                    MotorCodelist = MotorCodelist.Substring(0, MotorCodelist.Length - 1);
                buildReturnBin.MotorCode = MotorCodelist;
                // Apart from MotorCode, the info sent matches ExeCorpReturnBin field for field.
                buildReturnBin.NoKind = binModel.NoKind;
                if (binModel.No.Trim().Length >= 20)
                {
                    buildReturnBin.NoKind = binModel.NoKind;
                    buildReturnBin.StockInfoID = binModel.No;
                    buildReturnBin.JBarCode = binModel.No.Trim().Substring(0, 20);
                    buildReturnBin.BinID = binModel.StorageBin;
                    buildReturnBin.IsCheckLoc = binModel.IsCheckLoc ? "1" : "0";
                    buildReturnBin.ReturnReason = binModel.StoreReturnReason;
                    buildReturnBin.ReturnReasonDes = binModel.ReturnReasonDes;
                    buildReturnBin.MatCount = binModel.Amount;
                }
                else
                {
                    buildReturnBin.MaterialNo = binModel.No.Trim();
                    buildReturnBin.CorpID = binModel.CorpID.Trim();
                    buildReturnBin.BinNO = binModel.StorageBin.Trim();
                    buildReturnBin.WerksID = binModel.FactoryID.Trim();
                    buildReturnBin.Batch = binModel.BatchNo.Trim();
                    buildReturnBin.MatCount = binModel.Amount;
                    buildReturnBin.IsCheckLoc = binModel.IsCheckLoc ? "1" : "0";
                    buildReturnBin.ReturnReason = binModel.StoreReturnReason;
                    buildReturnBin.ReturnReasonDes = binModel.ReturnReasonDes;
                }
                SetMessage(serviceAgent.InvokeServiceFunction<TELVENEX.Entity.DataResult>("ReturnBin_CorpReturnBin", buildReturnBin).Msg);
                // Renders a fresh count form whose motor-code grid is reset to zero rows.
                return CorpReturnBinCount();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        [HandleException]
        public ActionResult GetCorpReturnBinData(string no, string flag)
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                if (string.IsNullOrEmpty(no))
                {
                    throw new Exception("号码不能为空！");
                }

                // The same lookups as GetStockInfoByNO.
                if (no.Trim().Length >= 20)
                {
                    return Content(JsonConvertHelper.GetSerializes(serviceAgent.InvokeServiceFunction<System.Data.DataTable>("ReturnBin_GetStockByHu", no.Trim().Substring(0, 20))));
                }
                else
                {
                    return Content(JsonConvertHelper.GetSerializes(serviceAgent.InvokeServiceFunction<System.Data.DataTable>("ReturnBin_GetMaterialByNo", no.Trim())));
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        [HandleException]
        public ActionResult GetBinByWorkID(string no,string workid)
        {
            ServiceAgent serviceAgent = GetServiceAgent();
            try
            {
                // Only no is checked and trimmed; workid may be null or empty and is passed on as
                // given.
                if (string.IsNullOrEmpty(no))
                {
                    throw new Exception("号码不能为空！");
                }
                // The bins kept for the part, at the workstation's line when workid is given.
                return Content(JsonConvertHelper.GetSerializes(serviceAgent.InvokeServiceFunction<System.Data.DataTable>("ReturnBin_GetBinByWorkID", no.Trim(), workid)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
