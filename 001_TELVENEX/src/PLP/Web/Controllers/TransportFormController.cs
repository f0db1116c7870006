/*
 * Backs the transport-form screen, where a waybill is looked up, received at a place of discharge
 * and reloaded. Index and TransportFormDeal render views; TransportFormDeal seeds its model with
 * an empty grid and two empty dropdown lists. GetYunDan, YunDanIn and RefYunDan each get a
 * ServiceAgent from the QController base class, pass their request strings to a service function
 * named by a string, and return the PublicModel<TransportFormDetail> result serialized to JSON
 * text. The actions share no state with each other.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using TELVENEX.Common.Web.Controllers;
using QMFrameWork.WebUI.DataSource;
using QMFrameWork.WebUI.Attribute;
using TELVENEX.PLP.Entity.Bus;
using QMFrameWork.WebUI.SmartGrid;
using TELVENEX.ServicesAgent;
using TELVENEX.PLP.Web.Models.Bus;
using QMFrameWork.InfoValidate;
using QMFrameWork.Common.Serialization;
using TELVENEX.PLP.Entity.Sys;
using TELVENEX.PLP.Entity.Dict;

namespace TELVENEX.PLP.Web.Controllers
{
    /// <summary>
    /// Transport-order screen: scans a waybill and receives its prepared forms at a place of discharge.
    /// </summary>
    public class TransportFormController : QController
    {
        public ActionResult Index()
        {
            return View();
        }

        [HandleException]
        public ActionResult TransportFormDeal()
        {
            // The screen opens with no data: the view gets a model whose grid is empty.
            TransportFormModel model = new TransportFormModel();
            #region 运输单数据初始化
            RequestMaterial rm = new RequestMaterial();
            rm.RequestMaterialList = new List<RequestMaterial>();
            var grdDataSuorce = new DateGridResult<RequestMaterial>();
            grdDataSuorce.Rows = new List<RequestMaterial>();
            // InfoList holds the JSON of a grid result with zero rows, so the grid on the page
            // starts with no rows.
            model.InfoList = grdDataSuorce.GetJsonSource();
            #endregion


            List<SelectListItem> ReturnSourceList = new List<SelectListItem>();
            // The view reads these ViewData keys for its dropdowns, so they render with no
            // options; the key names must match the ones the view uses.
            ViewData["BINNO"] = ReturnSourceList;

            List<SelectListItem> reasonSourceList = new List<SelectListItem>();
            ViewData["PLACEDISID"] = reasonSourceList;
            return View(model);
        }

        [HandleException]
        public ActionResult GetYunDan(string JB, string PLACE)
        {
            ServiceAgent sAgent = GetServiceAgent();
            PublicModel<TransportFormDetail> result = new PublicModel<TransportFormDetail>();
            try
            {
                // Only the text before the first '-' is sent. For example, "A01-Dock" becomes
                // "A01", and a PLACE with no dash passes through unchanged. A null PLACE makes
                // Split throw.
                string[] placeParts = PLACE.Split(new char[]{'-'});
                PLACE = placeParts[0].ToString();
                // The service function is found by its string name, and its arguments go in the
                // order JB, PLACE.
                result = sAgent.InvokeServiceFunction<PublicModel<TransportFormDetail>>("TransportForm_GetYunDan", JB, PLACE);
                return this.Content(JsonConvertHelper.GetSerializes(result));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult YunDanIn(string FORMID, string JB, string PLACE)
        {
            ServiceAgent sAgent = GetServiceAgent();
            PublicModel<TransportFormDetail> result = new PublicModel<TransportFormDetail>();

            try
            {
                // Unlike GetYunDan, this passes PLACE through whole, including any part after a
                // dash.
                result = sAgent.InvokeServiceFunction<PublicModel<TransportFormDetail>>("TransportForm_YunDanIn", FORMID, JB, PLACE);
                return this.Content(JsonConvertHelper.GetSerializes(result));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [HandleException]
        public ActionResult RefYunDan(string FORMID, string PLACE)
        {
            ServiceAgent sAgent = GetServiceAgent();
            PublicModel<TransportFormDetail> result = new PublicModel<TransportFormDetail>();

            try
            {
                // FORMID and PLACE are passed unchanged, and the service result is returned as
                // serialized JSON text through Content.
                result = sAgent.InvokeServiceFunction<PublicModel<TransportFormDetail>>("TransportForm_RefYunDan", FORMID, PLACE);
                return this.Content(JsonConvertHelper.GetSerializes(result));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
