/*
 * Serves a paged grid of BESI records and triggers their synchronisation through the remote
 * dictionary service. BESIList renders the grid view and points it at GetList, which the grid
 * calls to fetch JSON rows. The two sync actions post to the service, store its message and
 * re-render the list. Query conditions are shared between requests through the select buffer:
 * GetList saves them on a fresh query and restores them when called back, so a re-rendered list
 * keeps the last filter.
 */
namespace TELVENEX.MD.Web.Controllers
{
    using TELVENEX.Common.Web.Controllers;
    using TELVENEX.Entity;
    using TELVENEX.MD.Entity.Dict;
    using TELVENEX.MD.Entity.Query;
    using TELVENEX.MD.Web.Models.Dict;
    using TELVENEX.ServicesAgent;
    using QMFrameWork.Common.Serialization;
    using QMFrameWork.Data;
    using QMFrameWork.WebUI;
    using QMFrameWork.WebUI.Attribute;
    using QMFrameWork.WebUI.DataSource;
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;

    public class BESIController : QController
    {
        [HandleException]
        public ActionResult BESIList(bool? callBack)
        {
            // Buffered query conditions are always restored here, so returning to the list keeps
            // the previous filter. The grid shows no row numbers and lets the user select one row
            // at a time.
            BESIModel model = new BESIModel();
            base.TryGetSelectBuffer(ref model);
            model.rownumbers = false;
            model.url = "/BESI/GetList";
            model.singleSelect = true;
            return View("BESIList", model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            BESIModel model = null;
            DataPage page = null;
            BESIInfo p = null;
            DataResult<DataPage> result = new DataResult<DataPage>();
            try
            {
                model = base.GetModel<BESIModel>();
                // Any value of callBack, including false, restores the buffered conditions instead
                // of saving the posted ones. Only a request without the parameter stores a new
                // filter.
                if (callBack.HasValue)
                {
                    base.TryGetSelectBuffer(ref model);
                }
                else
                {
                    base.SetSelectBuffer<BESIModel>(model);
                }
                page = base.GetDataPage(model);
                p = base.CopyToModel<BESIInfo, BESIModel>(model);
                ServiceAgent serviceAgent = base.GetServiceAgent();
                // The service returns a page whose Result holds the rows as JSON text. That text
                // is deserialised into the typed list that becomes the grid's Rows, and
                // RecordCount becomes the total used for paging.
                result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetBESIList.ToString(), new object[] { p, page });
                DateGridResult<BESIInfo> gridResult = new DateGridResult<BESIInfo> {
                    Total = result.Result.RecordCount,
                    Rows = JsonConvertHelper.GetDeserialize<List<BESIInfo>>(result.Result.Result.ToString())
                };
                return base.Content(gridResult.GetJsonSource());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult SingleSynData()
        {
            string key = base.Request.Form["selectKey"];
            DataResult<int> result = null;
            try
            {
                ServiceAgent serviceAgent = base.GetServiceAgent();
                // Synchronises the single record whose key was posted as selectKey. The service's
                // message is shown whether or not the call succeeded.
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.SynBESIData.ToString(), new object[] { key });
                if (result.IsSuccess)
                {
                    base.SetMessage(result.Msg);
                }
                else
                {
                    base.SetMessage(result.Msg);
                }
                return this.BESIList(true);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult AllSynData()
        {
            DataResult<int> result = null;
            try
            {
                ServiceAgent serviceAgent = base.GetServiceAgent();
                // Synchronises every record with no arguments, then re-renders the list with the
                // restored conditions in the same way as SingleSynData.
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.SynAllBESIData.ToString(), new object[0]);
                if (result.IsSuccess)
                {
                    base.SetMessage(result.Msg);
                }
                else
                {
                    base.SetMessage(result.Msg);
                }
                return this.BESIList(true);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
