/*
 * Serves the inbound order waybill pages, and every backend call goes through the service agent
 * using a BusService name. InOrderWayBillEdit loads a waybill header and its material lines and
 * packs the lines into grid JSON in MatNoList. Save reads that JSON back and either creates or
 * updates, depending on whether INORDERWAYBILLID is empty. InOrderWayBillList points its grid at
 * GetList, which caches the query conditions so later paging requests can reuse them. PrintList
 * builds one A4 page of HTML per waybill from template sections, and InUpdate and IsPrint return
 * small JSON and combobox payloads.
 */
namespace TELVENEX.PLP.Web.Controllers
{
    using PLPCommon;
    using TELVENEX.Common.Web.Controllers;
    using TELVENEX.Common.Web.Models;
    using TELVENEX.Entity;
    using TELVENEX.PLP.Entity.Print;
    using TELVENEX.PLP.Web.Models.Print;
    using TELVENEX.ServicesAgent;
    using QMFrameWork.Common.Serialization;
    using QMFrameWork.Data;
    using QMFrameWork.WebUI;
    using QMFrameWork.WebUI.Attribute;
    using QMFrameWork.WebUI.DataSource;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;

    public class PrintInOrderWayBillController : QController
    {

        [QMFrameWork.WebUI.Attribute.HandleException, ValidateInput(false)]
        public ActionResult InOrderWayBillEdit()
        {
            // This default model is kept only for a new waybill; when an ID is given it is
            // replaced by the mapped service result.
            InOrderWayBillModel model = new InOrderWayBillModel();

            // An empty or missing INORDERWAYBILLID means a new waybill; the empty ID set below is
            // what later makes Save choose the create call.
            string Ids = Request.Params["INORDERWAYBILLID"];


            InOrderWayBill InOrderWayBill = new InOrderWayBill();
            List<InOrderWayBillList> listMatNo = new List<InOrderWayBillList>();

            DateGridResult<InOrderWayBillList> jsonResult = new DateGridResult<InOrderWayBillList>();
            jsonResult.Rows = new List<InOrderWayBillList>();

            // Gives a 1-based Seq to each grid row, so the first material line gets 1 and the
            // second gets 2.
            int i = 1;//序号

            ServiceAgent agent = GetServiceAgent();

            try
            {
                if (string.IsNullOrEmpty(Ids))
                {
                    model.MatNoList = "{ \"total\":\" 0\", \"rows\":[]}";
                    model.INORDERWAYBILLID = "";

                }
                else
                {
                    InOrderWayBill.INORDERWAYBILLID = Ids;
                    // The service looks the header up from an entity that carries only the ID.
                    InOrderWayBill = agent.InvokeServiceFunction<InOrderWayBill>(BusService.GetInOrder.ToString(), new object[] { InOrderWayBill });

                    model = CopyToModel<InOrderWayBillModel, InOrderWayBill>(InOrderWayBill);

                    // The material lines come from a separate service call keyed by the same ID
                    // string, not from the header object.
                    listMatNo = agent.InvokeServiceFunction<List<InOrderWayBillList>>(BusService.GetInOrderWayBillList.ToString(), new object[] { Ids });
                    foreach (InOrderWayBillList dr in listMatNo)
                    {
                        // Each row is rebuilt with its Seq and a DeleteAction script call;
                        // JavaScriptStringEncode escapes quotes in MATERIALID so they cannot break
                        // the single-quoted argument, turning a ' into \'.
                        jsonResult.Rows.Add(new InOrderWayBillList()
                        {
                            Seq = i,
                            CORPID = dr.CORPID,
                            CORPCODE = dr.CORPCODE,
                            SENDPLACEID = dr.SENDPLACEID,
                            SENDPLACENO = dr.SENDPLACENO,
                            MATERIALID = dr.MATERIALID,
                            MATERIALNO = dr.MATERIALNO,
                            UTENSILID = dr.UTENSILID,
                            UTENSILNO = dr.UTENSILNO,
                            CONTENT = dr.CONTENT,
                            MATCONTENT = dr.MATCONTENT,
                            BEGCHASSISNO = dr.BEGCHASSISNO,
                            ENDCHASSISNO = dr.ENDCHASSISNO,
                            BEGNO = dr.BEGNO,
                            ENDNO = dr.ENDNO,
                            REMARK = dr.REMARK,
                            DeleteAction = "deletecheck('" + HttpUtility.JavaScriptStringEncode(dr.MATERIALID) + "')"
                        });
                        i++;
                    }



                }

                // Both paths end here, so a new waybill serializes an empty Rows list and the grid
                // shows zero lines.
                model.MatNoList = jsonResult.GetJsonSource();


                return View(model);

            }
            catch (Exception EX)
            {
                throw EX;


            }

        }




        [ValidateInput(false), QMFrameWork.WebUI.Attribute.HandleException, HttpPost]
        public ActionResult Save(InOrderWayBillModel saveModel)
        {
            InOrderWayBill plan = null;


            ServiceAgent agent = GetServiceAgent();

            try
            {
                // Maps the posted fields onto the entity; the material lines are not included and
                // are added separately below.
                plan = CopyToModel<InOrderWayBill, InOrderWayBillModel>(saveModel);

                
                // MatNoList holds the grid JSON posted by the client; it is deserialized into
                // MaterialWorkStation so that the lines travel to the service together with the
                // header.
                plan.MaterialWorkStation = JsonConvertHelper.GetDeserialize<List<InOrderWayBillList>>(saveModel.MatNoList);



                // The ID is empty only for a waybill opened with no ID in InOrderWayBillEdit, so
                // an empty ID means create and anything else means update.
                if(string.IsNullOrEmpty(plan.INORDERWAYBILLID))
                {

                    
                        int n = agent.InvokeServiceFunction<int>(BusService.CreateReatilInOrderWayBill.ToString(), new object[] { plan });
                        // The service returns -1 when the number is already taken; the edit view
                        // is then shown again with the posted model, so the user's input is kept.
                        if (n == -1)
                        {
                            SetMessage("编号已存在，请换一个！");
                            return View("InOrderWayBillEdit", saveModel);
                        }
                    


                }
                else
                {
                    int n = agent.InvokeServiceFunction<int>(BusService.UpdateInOrderWayBill.ToString(), new object[] { plan });
                    if (n == -1)
                    {
                        SetMessage("编号已存在，请换一个！");
                        return View("InOrderWayBillEdit", saveModel);
                    }

                }

                //返回客户端结果
                return GetJsViewResult(string.Format("parent.List(1);parent.showTitle('{0}');parent.closeAppWindow1();", "保存成功"));

            }
            catch (Exception EX)
            {
                throw EX;
            }

        }

        [QMFrameWork.WebUI.Attribute.HandleException, HttpPost]
        public ActionResult Delete()
        {
            // The selectKey value is passed to the service unchanged; how several keys are joined
            // is up to the client and the service.
            string ids = Request.Form["selectKey"];

            ServiceAgent agent = GetServiceAgent();
            try
            {
                agent.InvokeServiceFunction<int>(BusService.DeleteInOrderWayBill.ToString(), new object[] { ids });
                SetMessage("删除成功");
                // The list view is rendered directly from this POST, and the message set above is
                // shown with it.
                return InOrderWayBillList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult InOrderWayBillList()
        {
            InOrderWayBillModel model = new InOrderWayBillModel();
            model.rownumbers = false;
            // The list grid loads its data from GetList.
            model.url = "/PrintInOrderWayBill/GetList";
            return View("InOrderWayBillList", model);
        }


        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult GetList(bool? callBack)
        {
            InOrderWayBillModel model = null;
            DataPage page = null;
            ServiceAgent agent = GetServiceAgent();
            InOrderWayBill condition = null;

            try
            {
                model = GetModel<InOrderWayBillModel>();
                // Any non-null callBack, false included, marks a paging request that restores the
                // cached conditions; a null callBack is a new search and replaces the cache.
                if (callBack != null)
                {
                    TryGetSelectBuffer<InOrderWayBillModel>(ref model); // 取回缓存的查询条件 
                }
                else
                {
                    SetSelectBuffer<InOrderWayBillModel>(model); // 不是分页返回的查询，则更新缓存
                }

                // The paging settings are read from the model before it is copied into the service
                // condition.
                page = GetDataPage(model);
                condition = CopyToModel<InOrderWayBill, InOrderWayBillModel>(model);
                //查询列表，并分页
                page = agent.InvokeServiceFunction<DataPage>(BusService.GetInOrderWayBillPageList.ToString(), new object[] { condition, page });

                DateGridResult<InOrderWayBill> json = new DateGridResult<InOrderWayBill>();
                json.Total = page.RecordCount;
                // Total comes from RecordCount, while the rows come from deserializing the page's
                // Result text.
                json.Rows = JsonConvertHelper.GetDeserialize<List<InOrderWayBill>>(page.Result.ToString());

                return Content(json.GetJsonSource());

            }
            catch (Exception ex)
            {
                // The agent is aborted before the exception is rethrown, and only in this method.
                agent.AbortService();
                throw ex;

            }

        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <returns>返回打印的页面</returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ActionResult PrintList()
        {
            // The empty default, together with the ?? below, means that a missing ids value or a
            // null Result produces no pages.
            var result = new DataResult<List<InOrderWayBill>>();
            string ids = Request.Params["ids"];

            ServiceAgent agent = GetServiceAgent();
            if (!string.IsNullOrEmpty(ids))
            {
                result = agent.InvokeServiceFunction<DataResult<List<InOrderWayBill>>>(BusService.GetInOrderByID.ToString(), new object[] { ids });
            }

            PrintInfoModel model = new PrintInfoModel();
            PrintController printController = new PrintController();
            model.PageName = "A4"; //指定大小的页面A4，
            model.PrintAction = PrintActionMode.Print; //  打印功能：0直接打印，1打印并转入打印完成页面，2不打印，仅转入打印页面，预览打印
            model.PrintOrient = PageOrient.portait;//打印方式是纵向
            model.CallBackFunction = "alert(\"打印成功！\");parent.List(1);parent._closeProgress();";
            model.FailCallBackFunction = "alert(\"打印失败！\");parent._closeProgress();";
            model.Top = "0";
            model.Left = "0";
            model.Right = "0";
            model.Bottom = "0";  //页边距四个方位
            StringBuilder sbHtml = new StringBuilder();

            // Names the template set; the sections css, main, table_head, table_detail and
            // table_foot are all read from it.
            string strFileNo = "PrintTransIn";//对应部件文件名



            //把样式代码加入打印代码中
            sbHtml.Append(printController.GetPrintTemplate(strFileNo, "css"));
            //打印内容
            foreach (InOrderWayBill r in result.Result ?? new List<InOrderWayBill>())
            {
                // Fills the barcode string from WAYBILLNO before binding, so the main template can
                // use it.
                r.SENDCODESTRING = PLPLog.Get128CodeString(r.WAYBILLNO);
                string strMain = string.Empty;
                strMain = printController.GetPrintTemplate(strFileNo, "main");  //读入主表模板
                strMain = printController.BingInfoToTemplate(strMain, r);//替换模板标记
                sbHtml.Append(strMain);//追加主表
                string strTableHead = printController.GetPrintTemplate(strFileNo, "table_head"); //读入表头模板
                sbHtml.Append(strTableHead);
                // i gives a 1-based INDEX while j indexes the list from zero, so the third line
                // prints INDEX "3".
                int i = 0;
                // MaterialWorkStation must not be null for every returned waybill, or Count
                // throws.
                for (int j = 0; j < r.MaterialWorkStation.Count; j++)
                {
                    i++;
                    var listInstance = r.MaterialWorkStation[j];
                    listInstance.INDEX = i.ToString();
                    // The detail template is read again for each line, because binding produces a
                    // filled string that is then appended.
                    string strTableDetail = printController.GetPrintTemplate(strFileNo, "table_detail");
                    strTableDetail = printController.BingInfoToTemplate(strTableDetail, listInstance);//替换模板标记
                    sbHtml.Append(strTableDetail);
                }

                string strTableFoot = string.Empty;
                strTableFoot = printController.GetPrintTemplate(strFileNo, "table_foot");
                sbHtml.Append(strTableFoot);
                // Each page holds its own waybill; sbHtml is emptied after it is added.
                model.AddContent(sbHtml.ToString());
                sbHtml.Clear();
                model.AddNewPage(); //追加一页，如果没有执行此方法，则认为只打印一页，多调一次打印一页
            }
            // The CSS section is appended before the loop, so with sbHtml cleared after each
            // waybill it ends up only in the first page's content.
            return printController.PrintHtml(model); //转入打印页面
        }

        /// <summary>
        /// The client receives "" on success, "Error" when the service reports an exception or a
        /// false result, and the exception message if the call itself throws.
        /// </summary>
        public ActionResult InUpdate(string ids)
        {
            ServiceAgent agent = GetServiceAgent();
            var result = new DataResult<bool>();
            try
            {
                result = agent.InvokeServiceFunction<DataResult<bool>>(BusService.InputMaterial.ToString(), new object[] { ids });
                if (result.Ex != null)
                {
                    return Json("Error");
                }
                else if (result.Result)
                {
                    return Json("");
                }
                else
                {
                    return Json("Error");
                }
            }
            catch (Exception ex)
            {
                return Json(ex.Message);
            }


        }
        
        /// <summary>
        /// 绑定是否选择列表
        /// </summary>
        /// <returns></returns>
        [QMFrameWork.WebUI.Attribute.HandleException]
        public ContentResult IsPrint()
        {
            try
            {

                ComboboxResult jError = new ComboboxResult();

                // The entry with an empty ID comes before the "0" and "1" choices.
                jError.Add(new ComboboxItem() { ID = "", Text = "　" });
                jError.Add(new ComboboxItem() { ID = "0", Text = "否" });
                jError.Add(new ComboboxItem() { ID = "1", Text = "是" });
                return Content(jError.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


    }
}
