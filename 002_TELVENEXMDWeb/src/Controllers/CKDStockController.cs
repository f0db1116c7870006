/*
 * Serves the CKD stock dictionary screen: a list page whose grid fetches rows from GetList, plus
 * two posts that ask the dictionary service to synchronise either the selected rows or all of
 * them. A normal GetList request stores the posted search criteria in the select buffer, and a
 * callback request or a page load restores them. Each action calls the remote service through
 * GetServiceAgent and returns a view, a JSON grid payload or the list page with a message.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;

namespace TELVENEX.MD.Web.Controllers
{
    public class CKDStockController : QController
    {
		/// <summary>
		/// 页面加载
		/// </summary>
		[HandleException]
		public ActionResult CKDStockList(bool? callBack)
		{
            CKDStockModel model = new CKDStockModel();
			// The saved search is restored on every load, whether or not callBack is set, so the
			// grid reopens with the last criteria.
			TryGetSelectBuffer(ref model);
			model.rownumbers = false;
			model.url = "/CKDStock/GetList";

			return View("CKDStockList", model);
		}

		/// <summary>
		/// 列表查询
		/// </summary>
		[HandleException]
		public ActionResult GetList(bool? callBack)
		{
            CKDStockModel dataModel = null;
            DataPage dataPage = null;
            CKDStock searchModel = null;
			try
			{
                dataModel = GetModel<CKDStockModel>();
				// A callback reload replaces the posted criteria with the buffered ones; a fresh
				// search saves the posted criteria so later callbacks can restore them.
				if (callBack == true)
				{
					TryGetSelectBuffer(ref dataModel);
				}
				else
				{
					SetSelectBuffer(dataModel);
				}
				dataPage = GetDataPage(dataModel);

                searchModel = CopyToModel<CKDStock, CKDStockModel>(dataModel);

                ServiceAgent db = GetServiceAgent();
                dataPage = db.InvokeServiceFunction<DataPage>(DictService.ckddict_GetList.ToString(), searchModel, dataPage);

                // The service returns the page's rows as a JSON string in Result, and RecordCount
                // as the total across all pages, which the grid uses for paging.
                List<CKDStock> d = JsonConvertHelper.GetDeserialize<List<CKDStock>>(dataPage.Result.ToString());
                DateGridResult<CKDStock> r = new DateGridResult<CKDStock>();
                r.Total = dataPage.RecordCount;
                r.Rows = d;
                return Content(r.GetJsonSource());
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// 保存模型（单个更新）
        /// </summary>
        /// <returns>ActionResult</returns>
        [HttpPost]
        [HandleException]
        public ActionResult SingleSynData()
        {
            string ids = Request.Form["selectKey"];
            DataResult<int> syn = null;
            try
            {
                ServiceAgent db = GetServiceAgent();
                // selectKey is passed to the service unparsed; the service's Msg is shown on the
                // reloaded list.
                syn = db.InvokeServiceFunction<DataResult<int>>(DictService.ckddict_SingleSynData.ToString(), ids);
                SetMessage(syn.Msg);
                return CKDStockList(true);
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
            DataResult<int> syn = null;
            try
            {
                ServiceAgent db = GetServiceAgent();
                syn = db.InvokeServiceFunction<DataResult<int>>(DictService.ckddict_AllSynData.ToString());
                SetMessage(syn.Msg);
                return CKDStockList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
   }
}
