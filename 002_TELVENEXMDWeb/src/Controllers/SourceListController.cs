/*
 * Serves the source-list query page and its grid data, and starts synchronisation of source-list
 * data through the service agent. List renders the page and points the grid at GetList, and
 * GetList fetches one page of rows from the GetSourceListForWeb service and returns it as grid
 * JSON. SingleSynData and AllSynData call their sync services, set the returned message and render
 * the page again through List(true). The select buffer is the state these methods share: GetList
 * stores the posted criteria in it and List reads them back, so a redisplayed page keeps the last
 * search.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.MD.Web.Models;
using QMFrameWork.WebUI;
using QMFrameWork.Data;
using QMFrameWork.Common.Serialization;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.Common.Web.Controllers;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 货源清单查询
    /// </summary>
    public class SourceListController : QController
    {
        [HandleException]
        public ActionResult List(bool? callBack)
        {
            SourceListModel model = new SourceListModel();
            // Fills the new model from the criteria GetList last stored with SetSelectBuffer, so
            // the page opens with the previous filters.
            TryGetSelectBuffer<SourceListModel>(ref model);

            // These grid settings come after the buffer read, so buffered values cannot override
            // them; the grid then loads its rows from GetList.
            model.rownumbers = false;
            model.singleSelect = true;
            model.url = "/SourceList/GetList";
            return View("List", model);
        }

        /// <summary>
        /// 查询货源清单列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {

            SourceListModel searchModel = null;
            DataResult<DataPage> dr = new DataResult<DataPage>();
            ServiceAgent servicesAgent = GetServiceAgent();
            SourceList searchEntity = null;
            DataPage page = null;
            try
            {
                searchModel = GetModel<SourceListModel>();
                // Any value of callBack, true or false, marks a redisplay, and the posted fields
                // are replaced by the buffered criteria. With no value, the posted criteria become
                // the new buffer for later List and GetList calls.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<SourceListModel>(ref searchModel);
                }
                else
                {
                    SetSelectBuffer<SourceListModel>(searchModel);
                }
                // Paging is read from the model before it is copied into the SourceList entity,
                // and the service takes the two as its arguments in that order: entity, then page.
                page = GetDataPage(searchModel);
                searchEntity = CopyToModel<SourceList, SourceListModel>(searchModel);

                ServiceAgent s = GetServiceAgent();
                dr = s.InvokeServiceFunction<DataResult<DataPage>>(DictService.GetSourceListForWeb.ToString(),
                    new object[] { searchEntity, page });
                // The page's Result holds the rows as JSON text, so it is turned into a string and
                // deserialized into SourceList entities.
                List<SourceList> SourceLists = JsonConvertHelper.GetDeserialize<List<SourceList>>(dr.Result.Result.ToString());
                foreach (SourceList info in SourceLists)
                {
                    // DateTime.MinValue is the default of an unset DateTime, and such rows get an
                    // empty update-date text so the grid shows a blank cell.
                    if (info.UPDATEDATE == DateTime.MinValue)
                    {
                        info.UPDATEDATETXT = "";
                    }

                }
                DateGridResult<SourceList> driverDateGrid = new DateGridResult<SourceList>();
                // Total is the service's full record count rather than the number of rows on this
                // page, which lets the grid page through the rest.
                driverDateGrid.Total = dr.Result.RecordCount;
                driverDateGrid.Rows =SourceLists;
                return Content(driverDateGrid.GetJsonSource());
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// 查询出该条数据，同步到物料表
        /// 若不存在，则新增
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleSynData()
        {
            // The selectKey form field goes to the service unchanged as its only argument.
            string vselectKeys = Request.Form["selectKey"];
            DataResult<int> dr = null;
            try
            {
                ServiceAgent servicesAgent = GetServiceAgent();
                dr = servicesAgent.InvokeServiceFunction<DataResult<int>>(DictService.SingleSynData.ToString(),
                    new object[] { vselectKeys });
                if (dr.IsSuccess)
                {
                    SetMessage((dr.Msg));
                }
                else
                {
                    SetMessage((dr.Msg));
                }
                return this.List(true);
            }
            catch (Exception E)
            {
                throw E;
            }

        }


        [HandleException]
        [HttpPost]
        public ActionResult AllSynData()
        {
            DataResult<int> dr = null;
            try
            {
                ServiceAgent servicesAgent = GetServiceAgent();
                dr = servicesAgent.InvokeServiceFunction<DataResult<int>>(DictService.AllSynData.ToString(),
                    new object[] { });
                // After the full sync, a task-log entry is written through the DataTaskLog_Add
                // service function, with a fixed description text and the sync result object.
                servicesAgent.InvokeServiceFunction<int>("DataTaskLog_Add", "从SAP同步SOURCE LIST数据", dr);
                if (dr.IsSuccess)
                {
                    SetMessage((dr.Msg));
                }
                else
                {
                    SetMessage((dr.Msg));
                }
                return this.List(true);
            }
            catch (Exception E)
            {
                throw E;
            }

        }
    }
}
