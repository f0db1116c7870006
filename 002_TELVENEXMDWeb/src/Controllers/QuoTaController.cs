/*
 * Serves the quota grid page and the two synchronisation actions that feed it. List builds the
 * page model, restores any buffered filter with TryGetSelectBuffer and points the grid at
 * /QuoTa/GetList. The grid then calls GetList, which stores or restores that same buffer and asks
 * the service for one page of rows. It turns the date fields into display text and returns the
 * rows with the total as grid JSON. SingleSynData and AllSynData each call a service function, set
 * its message and re-render the list through List(true).
 */
using TELVENEX.Common.Web;
using QMFrameWork.WebUI.Attribute;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using QMFrameWork.WebUI.Util;
using QMFrameWork.Common.Serialization;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.MD.Entity.Dict;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Data;
using TELVENEX.ServicesAgent;
using TELVENEX.Entity;

namespace TELVENEX.MD.Web.Controllers
{
    public class QuoTaController : QController
    {
        /// <summary>
        /// 特殊配额单条同步
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleSynData()
        {
            // The raw selectKey form value is passed unchanged as the only argument, so whatever
            // key format the grid posts is what the service receives.
            string strID = Request.Form["selectKey"];
            DataResult<int> result = null;
            try
            {
                ServiceAgent serviceAgent = GetServiceAgent();
                // The service function is addressed by the enum member's name, and its DataResult
                // carries the Msg shown to the user.
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.SingleSynDateByJDE.ToString(), strID);
                // Both branches show result.Msg, so success and failure differ only by the text
                // the service put there.
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }
                // Rendering List directly keeps the message set above in the same response and
                // reloads the grid with the buffered filter.
                return List(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 特殊配额全部同步
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult AllSynData()
        {
            DataResult<int> result = null;
            try
            {
                ServiceAgent serviceAgent = GetServiceAgent();
                // Same flow as SingleSynData, but no key is sent, so the service is called for the
                // whole set.
                result = serviceAgent.InvokeServiceFunction<DataResult<int>>(DictService.AllDateSynByJDE.ToString());
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }
                return List(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 特殊配额
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult List(bool? callBack)
        {
            // A fresh model is filled from the buffer unconditionally, so callBack has no effect
            // on this view.
            Models.Dict.QuoTaModel Model = new Models.Dict.QuoTaModel();
            TryGetSelectBuffer(ref Model);
            // The grid settings are assigned after the buffer is read, so a buffered model can
            // never change them.
            Model.rownumbers = false;
            Model.singleSelect = true;
            Model.url = "/QuoTa/GetList";
            return View("QuoTaList", Model);
        }

        /// <summary>
        /// 特殊配额列表
        /// </summary>
        /// <param name="callBack"></param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            Models.Dict.QuoTaModel Model = null;
            DataPage page = null;
            ServiceAgent serviceAgent = GetServiceAgent();
            Entity.Dict.QuoTa Repeat = null;
            try
            {
                Model = GetModel<Models.Dict.QuoTaModel>();
                //数据回传时取缓存
                if (callBack == true)
                {
                    TryGetSelectBuffer(ref Model);
                }
                else
                {
                    //将选中得数据缓存
                    SetSelectBuffer(Model);
                }
                // The page request (index and size) is taken from the model before it is copied
                // into the entity used as the query filter.
                page = GetDataPage(Model);
                Repeat = CopyToModel<Entity.Dict.QuoTa, Models.Dict.QuoTaModel>(Model);
                // The returned DataPage holds the current page's rows as JSON in Result and the
                // full match count in RecordCount.
                page = serviceAgent.InvokeServiceFunction<DataPage>(DictService.GetQuoTaList.ToString(), Repeat, page);
                List<TELVENEX.MD.Entity.Dict.QuoTa> list = JsonConvertHelper.GetDeserialize<List<TELVENEX.MD.Entity.Dict.QuoTa>>(page.Result.ToString());
                foreach (var item in list)
                {
                   
                    // Null dates get empty text; other values are converted and formatted as
                    // yyyy-MM-dd, which drops the time part.
                    if (item.VDATU!=null)
                    {
                       
                        item.VDATUTXT = Convert.ToDateTime(item.VDATU).ToString("yyyy-MM-dd");
                      
                    }
                    else
                    {
                        item.VDATUTXT = "";
                    }
                       
                    
                    if (item.BDATU!=null)
                    {
                        item.BDATUTXT = Convert.ToDateTime(item.BDATU).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        item.BDATUTXT = "";
                    }
                        
                    // An UPDATEDATE equal to DateTime.MinValue counts as unset, so its text is
                    // blanked; other values keep the text the service sent.
                    if (item.UPDATEDATE == DateTime.MinValue)
                    {
                        item.UPDATEDATETXT = "";
                    }
                }
                DateGridResult<TELVENEX.MD.Entity.Dict.QuoTa> dateGridResult = new DateGridResult<TELVENEX.MD.Entity.Dict.QuoTa>();
                // Total is the full match count, while Rows holds only the current page, which is
                // what the grid needs for paging.
                dateGridResult.Total = page.RecordCount;
                dateGridResult.Rows = list;
                return Content(dateGridResult.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
