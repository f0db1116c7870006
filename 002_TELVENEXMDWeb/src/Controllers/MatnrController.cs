/*
 * Serves the material master pages. Two POST actions ask the dictionary service to pull material
 * records from SAP: one for the keys posted in selectKey, one for all records. Each writes its
 * outcome to the task log through DataTaskLog_Add, shows the service message and re-renders the
 * list. MatnrList builds the grid model, whose url points at GetList. GetList answers the grid
 * with a JSON page of MatnrInfo rows. The selection buffer links the two, so a list re-rendered
 * after a sync opens with the last filter GetList stored.
 */
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace TELVENEX.MD.Web.Controllers
{
    /// <summary>
    /// 物料主档Controller
    /// </summary>
    public class MatnrController : QController
    {
        #region SapData
        [HttpPost]
        [HandleException]
        public ActionResult SingleSynData()
        {
            // selectKey holds the rows picked on the list page and is passed unchanged to
            // SynMatnrSingle.
            string keys = Request.Form["selectKey"];
            DataResult<int> result = null;
            try
            {
                ServiceAgent agent = GetServiceAgent();
                result = agent.InvokeServiceFunction<DataResult<int>>(DictService.SynMatnrSingle.ToString(), keys);
                // The sync result goes to the task log with a fixed description before it is
                // inspected, so failed syncs are logged too. The log call's int return is not
                // used.
                agent.InvokeServiceFunction<int>("DataTaskLog_Add", "从SAP同步零件主数据", result);
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }
                // MatnrList restores the buffered filter whatever the flag, so passing true only
                // supplies a value.
                return MatnrList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        [HttpPost]
        [HandleException]
        public ActionResult AllSynData()
        {
            DataResult<int> result = null;
            try
            {
                ServiceAgent agent = GetServiceAgent();
                // SynMatnrAll gets no key argument, so the whole material master is requested.
                result = agent.InvokeServiceFunction<DataResult<int>>(DictService.SynMatnrAll.ToString());
                agent.InvokeServiceFunction<int>("DataTaskLog_Add", "从SAP同步零件主数据", result);
                if (result.IsSuccess)
                {
                    SetMessage(result.Msg);
                }
                else
                {
                    SetMessage(result.Msg);
                }
                return MatnrList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        } 
        [HandleException]
        public ActionResult MatnrList(bool? callBack)
        {
            MatnrModel model = new MatnrModel();
            // Restores the filter last stored by GetList; if nothing is buffered, the new model
            // stays as created.
            TryGetSelectBuffer<MatnrModel>(ref model);
            model.rownumbers = false;
            model.singleSelect = true;
            model.url = "/Matnr/GetList";
            return View("MatnrList", model);
        }
        /// <summary>
        /// 信息查询
        /// </summary>
        /// <param name="callBack">回写标记</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            MatnrModel model = null;
            DataPage result = null;
            MatnrInfo sapsync = null;

            try
            {
                ServiceAgent agent = GetServiceAgent();
                model = GetModel<MatnrModel>();
                // Any callBack value, true or false, replaces the posted filter with the buffered
                // one. Without callBack, the posted filter is stored for later list re-renders.
                if (callBack.HasValue)
                {
                    TryGetSelectBuffer<MatnrModel>(ref model);
                }
                else
                {
                    SetSelectBuffer(model);
                }
                // GetDataPage builds the paging request from the model. The service returns it
                // with Result holding the rows as JSON text and RecordCount holding the total
                // match count.
                result = GetDataPage(model);
                sapsync = CopyToModel<MatnrInfo, MatnrModel>(model);
                result = agent.InvokeServiceFunction<DataPage>(DictService.GetMatList.ToString(), sapsync, result);
                List<MatnrInfo> lResult = JsonConvertHelper.GetDeserialize<List<MatnrInfo>>(result.Result.ToString());
                DateGridResult<MatnrInfo> datas = new DateGridResult<MatnrInfo>();
                // Total is the full match count rather than the page size, so the grid can page.
                datas.Total = result.RecordCount;
                datas.Rows = lResult;
                return Content(datas.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
