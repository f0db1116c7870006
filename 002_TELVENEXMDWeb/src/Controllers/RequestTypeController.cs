/*
 * Serves the request-type pages: a grid list, an edit dialog, save, delete, and Excel template
 * download, import and export. Each action copies between RequestTypeModel and the RequestType
 * entity and calls a named "RequestTypeBLL_*" function through the service agent. GetList feeds
 * the grid configured by List. Delete and a fully successful import end by calling List(true),
 * which reloads the buffered list state. The save action and a failed import return their own
 * result pages instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QMFrameWork.WebUI.DataSource;
using System.Web.Mvc;
using TELVENEX.Entity;
using TELVENEX.MD.Entity.Dict;
using QMFrameWork.Common.Util;
using TELVENEX.MD.Entity.OD;
using TELVENEX.MD.ServicesAgent;
using TELVENEX.ServicesAgent;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.MD.Web.Models.Dict;
using TELVENEX.AgentWeb.SaleBook;
using QMFrameWork.Common.Serialization;
using QMFrameWork.Data;
using TELVENEX.Common.Web.Models;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.Util;


namespace TELVENEX.MD.Web.Controllers
{
    public class RequestTypeController : TELVENEX.Common.Web.Controllers.QController
    {
        public ActionResult Index()
        {
            return View();
        }

        [HandleException]
        public ActionResult List(bool? callBack)
        {
            RequestTypeModel _model = new RequestTypeModel();
            // Only when callBack is true is the model replaced from TryGetSelectBuffer; otherwise
            // the list opens with a fresh model. SingleTableDelete and ImportExcel call List(true)
            // so the grid comes back under the previous selection.
            if (callBack == true)
                TryGetSelectBuffer(out _model);

            _model.rownumbers = false;
            // The grid fetches its rows from GetList below, so this URL and that action must stay
            // in step.
            _model.url = "/RequestType/GetList";
            return View("List", _model);
        }

        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<RequestTypeModel> _list = new List<RequestTypeModel>();
            RequestTypeModel _model = null;
            DataPage _page = null;
            ServiceAgent _agent = GetServiceAgent();
            RequestType _entity = null;
            DataResult<DataPage> _dataResult = null;
            try
            {
                _model = GetModel<RequestTypeModel>();
                // Paging values come from the same posted model that supplies the filter fields
                // copied into the entity next.
                _page = GetDataPage(_model);

                //逻辑处理
                _entity = CopyToModel<RequestType, RequestTypeModel>(_model);
                _dataResult = _agent.InvokeServiceFunction<DataResult<DataPage>>("RequestTypeBLL_GetList", _entity, _page);
                // The service reports failure through DataResult.Ex rather than throwing, so it is
                // rethrown here to reach the HandleException handling.
                if (_dataResult.Ex != null)
                    throw _dataResult.Ex;
                DateGridResult<RequestType> _result = new DateGridResult<RequestType>();
                _result.Total = _dataResult.Result.RecordCount;
                // The page arrives as a JSON string in Result and is deserialized into entities.
                // Total comes from RecordCount, the count reported with the page, which the grid
                // uses for paging.
                _result.Rows = JsonConvertHelper.GetDeserialize<List<RequestType>>(_dataResult.Result.Result.ToString());
                return Content(_result.GetJsonSource());
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        [HandleException]
        public ActionResult Edit()
        {
            RequestTypeModel _model = new RequestTypeModel();
            String ID = Request.Params["ID"];
            RequestType _entity = new RequestType();
            ServiceAgent _agent = GetServiceAgent();

            try
            {
                // A missing or empty ID means a new record, which starts with REQTYPE set to "1".
                // Any other ID loads the stored record through RequestTypeBLL_Get.
                if (String.IsNullOrEmpty(ID))
                {
                    _model.REQTYPE = "1";
                }
                else
                {
                    _entity.ID = ID;
                    _entity = _agent.InvokeServiceFunction<RequestType>("RequestTypeBLL_Get", _entity);
                    _model = CopyToModel<RequestTypeModel, RequestType>(_entity);
                }
                return View(_model);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        [HandleException]
        [HttpPost]
        public ActionResult SingleTableSave(RequestTypeModel saveModel)
        {
            RequestType _entity = null;
            ServiceAgent _agent = GetServiceAgent();
            try
            {
                _entity = CopyToModel<RequestType, RequestTypeModel>(saveModel);
                int _resultcode;
                // An empty ID selects insert and any other value selects update. Both service
                // calls return -1 for a duplicate.
                if (string.IsNullOrEmpty(_entity.ID))
                {
                    _resultcode = _agent.InvokeServiceFunction<int>("RequestTypeBLL_Insert", _entity);
                    if (_resultcode == -1)
                    {
                        this.SetMessage("数据已存在！");
                        // On a duplicate, Edit is re-rendered with the posted model, so the user's
                        // input is kept alongside the message.
                        return View("Edit", saveModel);
                    }
                }
                else
                {
                    _resultcode = _agent.InvokeServiceFunction<int>("RequestTypeBLL_Update", _entity);
                    if (_resultcode == -1)
                    {
                        this.SetMessage("数据已存在！");
                        return View("Edit", saveModel);
                    }
                }

                // The returned script runs in the dialog: it reloads the parent list, shows the
                // save message and closes the window. This only happens after insert or update did
                // not return -1.
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", AppResource.SaveMessge));
            }
            catch (Exception ee)
            {
                throw ee;
            }

        }

        [HttpPost]
        [HandleException]
        public ActionResult SingleTableDelete()
        {   //单表删除 例：档案
            String _selectKey = Request.Form["selectKey"];
            ServiceAgent _agent = GetServiceAgent();
            DataResult<int> _result = null;
            try
            {
                // selectKey is passed to the service unchanged, whatever form the grid posts it
                // in. An empty Msg in the result is treated as success, and any other text is
                // shown as the message.
                _result = _agent.InvokeServiceFunction<DataResult<int>>("RequestTypeBLL_Delete", _selectKey);
                if (String.IsNullOrEmpty(_result.Msg))
                {
                    this.SetMessage("删除成功");
                }
                else 
                {
                    this.SetMessage(_result.Msg);
                }
                return List(true);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        #region 导入导出

        [HttpPost]
        public FilePathResult GetTemplate()
        {
            try
            {
                // The template is read from App_Data/Excel under the application base directory.
                // The download name is URL-encoded so the non-ASCII file name survives the header.
                string strPath = System.AppDomain.CurrentDomain.BaseDirectory + "App_Data/Excel/";
                String strfile = "RequestType.xls";
                return File(strPath + strfile, "application/vnd.ms-excel", Url.Encode("要货类型导入模板.xls"));
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        [HttpPost]
        [HandleException]
        public ActionResult ImportExcel()
        {
            string fileName = Request.Form["fileName"];
            ServiceAgent _agent = GetServiceAgent();
            ImportMessage _pageMessage = new ImportMessage();
            List<RequestType> _list = new List<RequestType>();
            DataResult<ImportMessage> _dataResult = null;
            DataTable _dt = new DataTable();
            try
            {
                IEFileTool _tool = new IEFileTool();

                // 抽取表内容
                DataTable dtTable = null;
                // The form supplies only the file name; GetTableByExcel reads that file into a
                // table using the "RequestType" layout.
                dtTable = this.GetTableByExcel("RequestType", fileName, dtTable);
                // 根据工厂号、物料号和品名代码进行分组聚合（每组只取最后一行的数据）
                var query = dtTable.AsEnumerable().GroupBy(t => new { WERKSNO = t.Field<string>("WERKSNO"), MATERIALNO = t.Field<string>("MATERIALNO"), CORPCODE = t.Field<string>("CORPCODE") })
                                              .Select(m => new
                                              {
                                                  WERKSNO = m.Key.WERKSNO,
                                                  MATERIALNO = m.Key.MATERIALNO,
                                                  CORPCODE = m.Key.CORPCODE,
                                                  REQTYPE = m.Last().Field<string>("REQTYPE"),
                                                  CONSUMETIME = m.Last().Field<string>("CONSUMETIME"),
                                                  REMARK = m.Last().Field<string>("REMARK"),
                                                  InfoError = m.Last().Field<string>("InfoError")
                                              }
                        );
                // Clone copies the columns but no rows, so _dt holds only the grouped rows. Groups
                // keep the order in which each key first appears. Example: rows A(REQTYPE 1), B,
                // A(REQTYPE 2) become A with REQTYPE 2, then B.
                _dt = dtTable.Clone();
                foreach (var item in query.ToList())
                {
                    DataRow dr = _dt.NewRow();
                    dr["WERKSNO"] = item.WERKSNO;
                    dr["MATERIALNO"] = item.MATERIALNO;
                    dr["CORPCODE"] = item.CORPCODE;
                    dr["REQTYPE"] = item.REQTYPE;
                    dr["CONSUMETIME"] = item.CONSUMETIME;
                    dr["REMARK"] = item.REMARK;
                    dr["InfoError"] = item.InfoError;
                    _dt.Rows.Add(dr);
                }
                // The list sent to the service is built from the deduplicated table. Row positions
                // in _dt therefore match the positions the service reports errors against.
                _list = BindHelper.ConvertToList<RequestType>(_dt).ToList();

                _dataResult = _agent.InvokeServiceFunction<DataResult<ImportMessage>>("RequestTypeBLL_ImportData", _list);
                if (_dataResult.Ex != null)
                {
                    throw _dataResult.Ex;
                }

                // Even one failed row sends the user to the result page rather than back to the
                // list.
                if (_dataResult.Result.failureNum > 0)
                {
                    foreach (RowError er in _dataResult.Result.Errors)
                    {
                        // er.Key is treated as a 1-based position in _dt. For example, Key 3
                        // writes to Rows[2], marking the failing row in the table returned as
                        // ErrorDt.
                        _dt.Rows[er.Key - 1]["InfoError"] = er.Value;
                    }
                    ImportMessageModel _model = new ImportMessageModel();
                    _model.InfoName = "RequestType";
                    // ReturnUrl uses callBack=true, so leaving the result page restores the
                    // buffered list state through List.
                    _model.ReturnUrl = "/RequestType/List?callBack=true"; ;
                    _model.Message = _dataResult.Result;
                    _model.ErrorDt = _dt;

                    //返回双向提示结果页面（不成功）
                    return new MessageOutputController().OutputImportMessage(_model);
                }
                else
                {
                    //弹出成功提示框（成功）
                    this.SetMessage(this.GetResourceValueByCode(_dataResult.MsgCode) + "，如下：<br/>" + "新增" + _dataResult.Result.insertNum + "条" + "，更新" + _dataResult.Result.updateNum + "条");
                    return List(true);
                }

            }
            catch (Exception ee)
            {
                throw ee;
            }
        }


        [HttpPost]
        [HandleErrorAttribute]
        public ActionResult ExportExcel()
        {
            String _selectKey = Request.Form["selectKey"];
            RequestTypeModel _model = null;
            RequestType _entity = null;
            DataTable _dt = null;
            ServiceAgent _agent = GetServiceAgent();
            try
            {
                _model = GetModel<RequestTypeModel>();
                //逻辑处理
                _entity = CopyToModel<RequestType, RequestTypeModel>(_model);
                // The selected keys are carried in the ID field alongside the filter fields copied
                // from the posted model. Both go to RequestTypeBLL_GetExportData together.
                _entity.ID = _selectKey;
                _dt = _agent.InvokeServiceFunction<DataTable>("RequestTypeBLL_GetExportData", _entity);

                IEFileTool _tool = new IEFileTool();
                // IEFileTool turns the returned table into an .xls download using the
                // "RequestType" layout, the same name used when importing.
                return _tool.GetExcelFileResult("RequestType", "要货类型信息.xls", _dt);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }
        #endregion
    }
}
