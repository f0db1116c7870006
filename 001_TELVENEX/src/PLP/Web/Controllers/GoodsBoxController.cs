/*
 * Backs the box-packing pages: GoodsBoxDeal renders the page model with a JSON grid source,
 * CheckHu passes a scanned value to a backend check service and returns its reply as JSON, and
 * Save reads the grid JSON back and submits one form per row to a save service. Both service calls
 * use the agent from GetServiceAgent.
 */
using TELVENEX.ServicesAgent;
using QMFrameWork.Common.Serialization;
using QMFrameWork.WebUI.Attribute;
using QMFrameWork.WebUI.DataSource;
using System;
using System.Web.Mvc;
using TELVENEX.PLP.Entity.Bus;
using TELVENEX.PLP.Web.Models.Bus;
using TELVENEX.Entity;
using System.Collections.Generic;
using TELVENEX.Common.Web.Controllers;
using TELVENEX.PLP.Entity.Print;
using TELVENEX.PLP.Entity.Sys;

namespace TELVENEX.PLP.Web.Controllers
{
    public class GoodsBoxController : QController
    {
        #region 集配管理装箱信息
        [HandleExceptionAttribute]
        public ActionResult GoodsBoxDeal()
        {
            int count = 0;
            GoodsBoxModel smModel = new GoodsBoxModel();
            RequestMaterial req = new RequestMaterial();
            // The list is created empty and nothing fills it here, so the loop below adds no rows
            // and the page opens with an empty grid.
            req.RequestMaterialList = new List<RequestMaterial>();
            //载入网格
            DateGridResult<RequestMaterial> dateGrid = new DateGridResult<RequestMaterial>();
            dateGrid.Rows = new List<RequestMaterial>();
            // Row sequence numbers start at 1 and rise by one for each copied row.
            count = 1;
            foreach (RequestMaterial e in req.RequestMaterialList)
            {
                // Each row copies the source fields and gets a DeleteAction script string built
                // from MATHU; for example MATHU H01 gives deleteMatNo('H01').
                dateGrid.Rows.Add(new RequestMaterial()
                {
                    Seq = count,
                    MATERIALID = e.MATERIALID,
                    MATHU = e.MATHU,
                    CORPID = e.CORPID,
                    CORPCODE = e.CORPCODE,
                    LINEID = e.LINEID,
                    LINENO = e.LINENO,
                    WORKSTATID = e.WORKSTATID,
                    WORKSTATIONNO = e.WORKSTATIONNO,
                    DeleteAction = "deleteMatNo('" + e.MATHU + "')"
                });
                count++;
            }
            // InfoList carries the grid as JSON; Save later deserializes this same property from
            // the posted model.
            smModel.InfoList = dateGrid.GetJsonSource();

            return View(smModel);
        }

        [HandleExceptionAttribute]
        public ActionResult CheckHu(string JB)
        {
            ServiceAgent sa = GetServiceAgent();
            PublicModel<GoodsboxInfo> publicmodel = new PublicModel<GoodsboxInfo>();
            try
            {
                // JB goes to the GoodsBox_CheckGoodsBox service as is, and the PublicModel reply
                // is returned as raw JSON text rather than a view.
                publicmodel = sa.InvokeServiceFunction<PublicModel<GoodsboxInfo>>("GoodsBox_CheckGoodsBox", JB);
                return Content(QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(publicmodel));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="SaveMode">看板信息</param>
        /// <returns>返回值</returns>
        [HandleExceptionAttribute, ValidateInput(false)]
        public ActionResult Save(GoodsBoxModel SaveMode)
        {
            try
            {
                DataResult<ImportMessage> dataResult = null;
                ServiceAgent sa = GetServiceAgent();
                // Save needs InfoList to hold a JSON array of GoodsboxInfo objects.
                List<GoodsboxInfo> goodlist = QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<List<GoodsboxInfo>>(SaveMode.InfoList);
                List<GoodsBoxForm> formprint = new List<GoodsBoxForm> { };
                GoodsBoxForm form;
                // Only GETMATERIALSNO is carried over, so one form goes out per posted row and
                // every other field of the row is dropped.
                foreach (GoodsboxInfo info in goodlist)
                {
                    form = new GoodsBoxForm();
                    form.GETMATERIALSNO = info.GETMATERIALSNO;
                    formprint.Add(form);
                }
                dataResult = sa.InvokeServiceFunction<DataResult<ImportMessage>>("GoodsBox_SaveGoodsBox", formprint);
                // Both outcomes return a script that shows an alert and sends the browser back to
                // GoodsBoxDeal; the failure path also records the service message through
                // SetMessage.
                if (dataResult.IsSuccess)
                {
                    return GetJsViewResult("alert('保存成功');window.location.href=\"/GoodsBox/GoodsBoxDeal\";");
                }
                else
                {
                    SetMessage("处理失败：" + dataResult.Msg);
                    return GetJsViewResult("alert('" + dataResult.Msg + "');window.location.href=\"/GoodsBox/GoodsBoxDeal\";");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
