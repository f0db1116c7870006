/*
 * Serves the return-goods search screen. HReturnSearchList renders the list view and points its
 * grid at GetList. GetList turns the posted conditions into a ReturnSearchInfo plus a DataPage and
 * calls the "HReturnSearch_GetList" service. ExportExcel sends the same kind of conditions to
 * "HReturnSearch_GetExportData" and returns the table as an .xls download. GetList and
 * HReturnSearchList share conditions through SetSelectBuffer and TryGetSelectBuffer, and
 * ValidateDate decides whether a list query runs at all.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.PLP.Web.Models;
using TELVENEX.PLP.Entity;
using TELVENEX.Entity;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.Util;
using System.Data;
using QMFrameWork.Data;
using System.Linq.Expressions;
using TELVENEX.PLP.Web.Controllers;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.ServicesAgent;

namespace TELVENEX.PLP.Web.Controllers
{
    public class HReturnSearchController : QController
    {
        #region 退货信息检索

        /// <summary>
        /// 呈现列表界面
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult HReturnSearchList(bool? callBack)
        {
            TELVENEX.PLP.Web.Models.ReturnSearchModel model = new TELVENEX.PLP.Web.Models.ReturnSearchModel();
            // Only an explicit true reads the buffer into the model; null or false shows a fresh
            // model.
            if (callBack == true)
            {
                TryGetSelectBuffer(ref model);
            }

            model.rownumbers = true;
            model.checkbox = false;

            // The grid loads its rows from GetList, which answers with JSON content.
            model.url = "/HReturnSearch/GetList";

            return base.View("HReturnSearchList", model);
        }

        /// <summary>
        /// 检索退货信息
        /// </summary>
        /// <returns></returns>
        [HandleException]
        public ActionResult GetList(bool? callBack)
        {
            List<TELVENEX.PLP.Web.Models.ReturnSearchModel> models = new List<TELVENEX.PLP.Web.Models.ReturnSearchModel>();
            TELVENEX.PLP.Web.Models.ReturnSearchModel rowParams = null;
            DataPage page = null;
            TELVENEX.ServicesAgent.ServiceAgent serviceAgent = base.GetServiceAgent();
            TELVENEX.PLP.Entity.ReturnSearchInfo info = null;
            DataResult<DataPage> result = null;

            try
            {
                rowParams = GetModel<TELVENEX.PLP.Web.Models.ReturnSearchModel>();

                // Any non-null callBack, false included, makes TryGetSelectBuffer work on the
                // posted conditions. A plain search hands them to SetSelectBuffer, the same buffer
                // HReturnSearchList reads when callBack is true.
                if (callBack != null)
                {
                    TryGetSelectBuffer(ref rowParams);
                }
                else
                {
                    SetSelectBuffer(rowParams);
                }

                // GetDataPage and the entity copy both read rowParams after the buffer step, so
                // they see the same conditions.
                page = GetDataPage(rowParams);
                info = CopyToModel<TELVENEX.PLP.Entity.ReturnSearchInfo, TELVENEX.PLP.Web.Models.ReturnSearchModel>(rowParams);
                DateGridResult<TELVENEX.PLP.Entity.ReturnSearchInfo> writeInfo = new DateGridResult<TELVENEX.PLP.Entity.ReturnSearchInfo>();
                // A search that fails ValidateDate never reaches the service and returns an empty
                // grid with Total 0.
                if (ValidateDate(info))
                {
                    result = serviceAgent.InvokeServiceFunction<DataResult<DataPage>>("HReturnSearch_GetList", info, page);
                    // Service errors come back in Ex instead of being thrown, so they are raised
                    // here.
                    if (result.Ex != null) throw result.Ex;
                    writeInfo.Total = result.Result.RecordCount;
                    // Total comes from RecordCount, and Rows from the JSON text held in
                    // Result.Result.
                    writeInfo.Rows = JsonConvertHelper.GetDeserialize<List<TELVENEX.PLP.Entity.ReturnSearchInfo>>(result.Result.Result.ToString());

                }
                else
                {
                    writeInfo.Total = 0;
                    writeInfo.Rows = new List<TELVENEX.PLP.Entity.ReturnSearchInfo>();

                }


                return Content(writeInfo.GetJsonSource());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decides whether the conditions are narrow enough to query. Begin and end both set gives
        /// true, and begin only gives true. End only gives false. With neither date, the result is
        /// true only if at least one of MATHU, MATERIALID, BINID, CORPID or USERDES is non-empty;
        /// for example, no dates with only BINID set gives true, and all seven empty gives false.
        /// </summary>
        private bool ValidateDate(TELVENEX.PLP.Entity.ReturnSearchInfo condition)
        {
            if (!string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
                return true;

            if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && string.IsNullOrEmpty(condition.CREATEDATEEND))
            {
                //日期为空时，需指定其他检索条件
                if (!string.IsNullOrEmpty(condition.MATHU) || !string.IsNullOrEmpty(condition.MATERIALID) ||
                    !string.IsNullOrEmpty(condition.BINID) || !string.IsNullOrEmpty(condition.CORPID) || !string.IsNullOrEmpty(condition.USERDES))
                    return true;
                return false;
            }

            if (string.IsNullOrEmpty(condition.CREATEDATEBEGIN) && !string.IsNullOrEmpty(condition.CREATEDATEEND))
                return false;

            return true;
        }

        /// <summary>
        /// Excel导出
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [HandleException]
        public ActionResult ExportExcel()
        {
            TELVENEX.PLP.Web.Models.ReturnSearchModel rowParams = null;
            TELVENEX.PLP.Entity.ReturnSearchInfo info = null;
            DataTable resultDt = null;

            TELVENEX.ServicesAgent.ServiceAgent serviceAgent = base.GetServiceAgent();

            try
            {
                rowParams = GetModel<TELVENEX.PLP.Web.Models.ReturnSearchModel>();
                info = CopyToModel<TELVENEX.PLP.Entity.ReturnSearchInfo, TELVENEX.PLP.Web.Models.ReturnSearchModel>(rowParams);
                // Unlike GetList, no ValidateDate check, buffer step or paging is applied here;
                // the service gets the posted conditions as they are.
                resultDt = serviceAgent.InvokeServiceFunction<DataTable>("HReturnSearch_GetExportData", info);

                     QMFrameWork.WebUI.Util.IEFileTool exportFile = new QMFrameWork.WebUI.Util.IEFileTool();
                    // The download name is 退货信息 followed by the server's current date in
                    // yyyy-MM-dd form.
                    return exportFile.GetExcelFileResult("ReturnSearch", "退货信息" + DateTime.Now.ToString("yyyy-MM-dd") + ".xls", resultDt);
      
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
