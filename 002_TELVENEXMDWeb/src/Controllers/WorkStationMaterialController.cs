/*
 * Serves the pages for GWQJ workstation–material relations: a paged list, a detail view, and
 * actions that trigger a sync for one selected record or for all records. The list stores or
 * restores its query in the select buffer. The sync actions pass their DataResult to the
 * DataTaskLog_Add service, show the service message, and then re-render the list, which restores
 * the last query. The detail view reads through WorkStationMaterialBLL directly rather than
 * through the service agent.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.MD.Web.Models;
using QMFrameWork.WebUI;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.MD.Entity.Dict;
using TELVENEX.Entity;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.Layout;
using QMFrameWork.WebUI.Util;
using TELVENEX.MD.BLL.Dict;


namespace TELVENEX.MD.Web.Controllers
{
    public class WorkStationMaterialController : QController
    {
        #region 工站零件关系

        /// <summary>
        /// 工站零件关系
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult WorkStationMaterialList(bool? callBack)
        {
            GWQJModel gwqjModel = new GWQJModel();
            // Unlike MaterialController, the stored query is restored on every call, whatever
            // callBack holds, and the grid is set to singleSelect.
            TryGetSelectBuffer<GWQJModel>(ref gwqjModel);
            gwqjModel.rownumbers = false;
            gwqjModel.singleSelect = true;
            gwqjModel.url = "/WorkStationMaterial/GetList";
            return View("WorkStationMaterialList", gwqjModel);
        }

        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="callBack">回调标识</param>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            ///定义查询模型
            GWQJModel gwqjModel = null;
            ///定义传输值对象
            DataPage datapage = null;
            ///服务对象
            GWQJ gwqj = null;
            ///获取服务对象
            ServiceAgent sa = GetServiceAgent();


            try
            {
                // Any non-null callBack, false included, restores the stored query; only a missing
                // callBack stores the incoming one, whereas MaterialController.GetList tests
                // callBack == true.
                gwqjModel = GetModel<GWQJModel>();

                ///获取回调标识
                if (callBack != null)
                {
                    ///获取缓存查询条件
                    TryGetSelectBuffer<GWQJModel>(ref gwqjModel);
                }
                else
                {
                    ///设置缓存查询条件
                    SetSelectBuffer<GWQJModel>(gwqjModel);
                }

                datapage = GetDataPage(gwqjModel);
                ///转换模型到实体
                gwqj = CopyToModel<GWQJ, GWQJModel>(gwqjModel);

                ///调用工站零件分页服务
                datapage = sa.InvokeServiceFunction<DataPage>(DictService.WorkStationMaterialQueryPage.ToString(), new object[] { gwqj, datapage });
                ///解析数据
                List<GWQJ> gwqjList = JsonConvertHelper.GetDeserialize<List<GWQJ>>(datapage.Result.ToString());

                // This service returns a DataPage directly, with no DataResult wrapper to check.
                // Records whose UPDATEDATE is DateTime.MinValue, the default for an unset
                // DateTime, get an empty UPDATEDATETXT so the grid shows a blank instead of that
                // date.
                foreach (var item in gwqjList)
                {
                    if (item.UPDATEDATE == DateTime.MinValue)
                    {
                        item.UPDATEDATETXT = "";
                    }
                }

                ///封装表格数据
                DateGridResult<GWQJ> result = new DateGridResult<GWQJ>();
                result.Total = datapage.RecordCount;
                result.Rows = gwqjList;


                return Content(result.GetJsonSource());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 点击单条同步
        /// </summary>
        /// <returns></returns>
        [HandleException]
        [HttpPost]
        public ActionResult SingleSynData()
        {
            string gwqjid = Request.Form["selectKey"];

            DataResult<int> dr = null;

            try
            {
                ///获取服务对象
                ServiceAgent sa = GetServiceAgent();
                // The posted selectKey is sent to the single-record sync service, and the result
                // is logged through DataTaskLog_Add whether it succeeded or not, before any
                // message is shown.
                dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.WorkStationMaterialSingleSynTopSap.ToString(), new object[] { gwqjid });
                sa.InvokeServiceFunction<int>("DataTaskLog_Add", "从SAP同步工位器具", dr);

                // Both branches show dr.Msg, so success and failure differ only in the text the
                // service returns.
                if (dr.IsSuccess)
                {
                    SetMessage(dr.Msg);
                }
                else
                {
                    SetMessage(dr.Msg);
                }

                return WorkStationMaterialList(true);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        [HandleException]
        public ActionResult WorkStationSearch()
        {
            GWQJModel GWQJModel = new GWQJModel();
            String gwqjid = Request.Params["GWQJID"];
            GWQJ gwqj = new GWQJ();
            try
            {
                // With no GWQJID the view gets an empty model; otherwise the record is loaded by a
                // WorkStationMaterialBLL from BLLFactory and copied into the model.
                if (!string.IsNullOrEmpty(gwqjid))
                {
                    gwqj.GWQJID = gwqjid;
                    WorkStationMaterialBLL bll = BLLFactory.CreateBLL<WorkStationMaterialBLL>();
                    gwqj = bll.Get(gwqj);
                    GWQJModel = CopyToModel<GWQJModel, GWQJ>(gwqj);
                }
                return View(GWQJModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        [HandleException]
        [HttpPost]
        public ActionResult AllSynData()
        {
            DataResult<int> dr = null;

            try
            {
                ///获取服务对象
                ServiceAgent sa = GetServiceAgent();
                // Same flow as SingleSynData, but the all-records sync service is called with an
                // empty argument array, so no selected key is involved.
                dr = sa.InvokeServiceFunction<DataResult<int>>(DictService.WorkStationMaterialAllSynTopSap.ToString(), new object[] {  });
                sa.InvokeServiceFunction<int>("DataTaskLog_Add", "从SAP同步工位器具", dr);

                if (dr.IsSuccess)
                {
                    SetMessage(dr.Msg);
                }
                else
                {
                    SetMessage(dr.Msg);
                }

                return WorkStationMaterialList(true);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


    }
}
