/*
 * Serves the kanban deletion page through three actions: a list action that renders the grid view,
 * a data action that returns filtered rows as JSON, and a POST action that deletes the selected
 * kanbans and shows the list again. The list and data actions share query criteria through the
 * select buffer. A data request without callBack saves the bound criteria there, and a request
 * with callBack=true reads them back. That is how the list keeps its last search after a delete.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Report.Entity;
using TELVENEX.Report.Web.Models;
using TELVENEX.ServicesAgent;
using TELVENEX.MD.Entity;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI;
using QMFrameWork.Data;
using QMFrameWork.WebUI.DataSource;
using TELVENEX.Common.Web.Controllers;
using System.Web.Mvc.Html;
using QMFrameWork.WebUI.Util;
using TELVENEX.Common.Web;
using QMFrameWork.WebUI.Attribute;

namespace TELVENEX.Report.Web.Controllers
{
    /// <summary>
    /// 看板删除
    /// </summary>
    public class ReportKanbanDeleteController : QController
    {
        /// <summary>
        /// Action 看板删除Action
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult KanbanDeleteList(bool? callBack)
        {
            //页面model
            KanbanDeleteModel KanbanDeleteModel = GetModel<KanbanDeleteModel>();
            // When callBack is true, the request-bound model is replaced by whatever
            // TryGetSelectBuffer hands back, so the page reopens with the criteria last saved by
            // GetList.
            if (callBack == true) 
            {
                //从查询条件缓冲中取得查询条件
                TryGetSelectBuffer<KanbanDeleteModel>(out KanbanDeleteModel);
            }
            KanbanDeleteModel.rownumbers = true;
            KanbanDeleteModel.checkbox = false;
            // The grid view loads its rows from GetList in this controller.
            KanbanDeleteModel.url = @"/ReportKanbanDelete/GetList";
            return View("KanbanDeleteList", KanbanDeleteModel);
        }
      
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<KanbanDeleteModel> KanbanDeleteModelList = new List<KanbanDeleteModel>();
            KanbanDeleteModel kanbanDeleteModel = null;
            try
            {
                
                kanbanDeleteModel = GetModel<KanbanDeleteModel>();
                if (callBack == true)
                {
                    //缓冲存有model的话则从缓冲中取model
                    TryGetSelectBuffer<KanbanDeleteModel>(out kanbanDeleteModel);
                }
                else
                {
                    // A fresh search saves its criteria so that later callBack requests, including
                    // the list shown after a delete, can reuse them.
                    SetSelectBuffer<KanbanDeleteModel>(kanbanDeleteModel);
                }
                // The service takes eight filter fields in this fixed positional order, then the
                // paging built from the same model. The returned page's Result holds the rows as a
                // JSON string.
                DataPage page = GetServiceAgent().InvokeServiceFunction<DataPage>("ReportKanbanDeleteBLL_GetList", kanbanDeleteModel.RequestHU, kanbanDeleteModel.Material,
                    kanbanDeleteModel.RequestUser, kanbanDeleteModel.Factory, kanbanDeleteModel.Location, kanbanDeleteModel.RequestPlace, kanbanDeleteModel.Supplier,
                    kanbanDeleteModel.ChunYun, GetDataPage(kanbanDeleteModel));
                DateGridResult<Dictionary<string, object>> grid = new DateGridResult<Dictionary<string, object>>();
                grid.Total = page.RecordCount;
                grid.Rows = JsonConvertHelper.GetDeserialize<List<Dictionary<string, object>>>(page.Result.ToString());
                return Content(grid.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 看板删除按钮事件
        /// </summary>
        [HandleException]
        [HttpPost]
        public ActionResult KanbanDeleteMethod()
        {
            string selectKey = Request.Form["selectKey"];
            // Keys arrive joined by colons: "A:B:C" gives three keys. Adjacent colons produce
            // empty entries, because no split options are passed. The form must carry selectKey.
            string[] arrKeys = selectKey.Split(":".ToCharArray());
            try
            {
              // The service receives the key array and the logged-in user name, and returns the
              // number of kanbans it deleted.
              int n = GetServiceAgent().InvokeServiceFunction<int>("ReportKanbanDeleteBLL_Delete", arrKeys, AccountController.GetLoginInfo().UserName);
              SetMessage("已删除 " + n + " 条看板。");
              // Uses callBack=true so the list comes back with the buffered criteria from the last
              // search.
              return KanbanDeleteList(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        [HandleException]
        public ActionResult KanbanDeleteMemo(bool? callBack)
        {
             //页面model
            KanbanDeleteModel KanbanDeleteModel = GetModel<KanbanDeleteModel>();
            return View("KanbanDeleteMemo", KanbanDeleteModel);
        }
    }
}
